/*
 * Data asset for one tutorial popup: an ID used for lookup, a video clip, a title, a multi-line
 * description, and groups of keys each paired with an action label.
 */
using UnityEngine;
using UnityEngine.Video;

[System.Serializable]
public class KeyUsed
{
    public KeyCode[] KeysUsed;
    public string KeyAction;
}
[CreateAssetMenu(fileName = "Popup", menuName = "Obvetor/Create new popup", order = 1)]
public class popup : ScriptableObject
{
    public int PopupId;

    public VideoClip clip;
    public string PopupTitle;
    [TextArea(5, 20)]
    public string Description;

    public KeyUsed[] ActionsInPopup;


}
