namespace YourCommonTools
{
    //Imported by Inventory.Walks.NaomiThomasByronEugene.cs with "using static YourCommonTools.CleanString;". Inventory.Walks.NaomiThomasByronEugene.cs uses none of its members, so it declares none.
    public static class CleanString
    {
    }
}
