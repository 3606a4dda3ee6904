/// <summary>
/// Holds fishing prompt phrases. GetRandomFishingPopup returns the first one, "Set the Hook!".
/// </summary>
public static class data
{
    static string[] FishingPopus = new string[] { "Set the Hook!", "Pull!", "Snag it!", "Secure it!", "Grab it!", "Catch!", "Strike!", "React!", "Get it!", "Go, go, go!", "Quick, pull!", "Lock on!" };
    public static string GetRandomFishingPopup { get { return FishingPopus[0]; } }
}
