/*
 * Drives an on-screen gamepad key made of a UI Button and Image. Clicking the button calls
 * PressKey, and the coroutine shows the pressed sprite for a moment before putting back the
 * default one.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CustomGamePadKey : MonoBehaviour
{
    public string keyName = "";
    public Sprite keySpriteDefault;
    public Sprite keySpritePressed;
    public Sprite keySpriteDefault2;
    public Sprite keySpritePressed2;
    public Sprite keySpriteDefault3;
    public Sprite keySpritePressed3;
    public Image ImageRef;
    public bool keyIsPressed;
    private Button button;
    private Coroutine myCoroutine;

    void Awake()
    {
        button = GetComponent<Button>();
        // This replaces any Image set in the Inspector with the object's own Image.
        ImageRef = this.gameObject.GetComponent<Image>();
    }

    void Start()
    {
        button.onClick.AddListener(PressKey);
    }

    public void TurnCapsVisualOnOrOff()
    {

    }

    public void PressKey()
    {
        
    }

    /// <summary>
    /// Needs StartCoroutine to run. The wait uses scaled time, so it stalls while Time.timeScale is
    /// zero.
    /// </summary>
    public IEnumerator PressedKey_ChangeSpriteToKeyPressedAndBack()
    {
        ImageRef.sprite = keySpritePressed;
        yield return new WaitForSeconds(0.075f);
        ImageRef.sprite = keySpriteDefault;
        keyIsPressed = false;
    }
}
