/// <summary>
/// The datasets that CornucopiaFileManager keeps at paths of its own (see CornucopiaFileManager.GetDataFilePath).
/// </summary>
public enum CornucopiaDataType
{
    Settings,
    GameSettings,
    GraphicSettings
}
