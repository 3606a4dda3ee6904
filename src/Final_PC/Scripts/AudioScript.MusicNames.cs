using UnityEngine;

public partial class AudioScript : MonoBehaviour {
    /// <summary>
    /// Songs by their index among musicRef's children, for PlaySong((int)MusicNames.X).
    /// </summary>
    public enum MusicNames {
        TitleScreenMusic = 29   // The title screen's train song, that the title screen goes back to (LoadingIconAnimation).
    }
}
