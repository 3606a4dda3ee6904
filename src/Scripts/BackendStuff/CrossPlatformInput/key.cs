/*
 * Drives one on-screen keyboard button. A click raises KeyDown with the configured Key string,
 * then shows the pressed sprite for 0.075 seconds. isPressed blocks further clicks until that swap
 * finishes. ChangeKeyCap lets letter keys switch between lower and capital sprite pairs, and the
 * press animation then uses whichever pair is active.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class key : MonoBehaviour
{
    [SerializeField] private string Key;
    [SerializeField] private bool isLetter;
    [SerializeField] private Sprite NormalSprite;
    [SerializeField] private Sprite PressedSprite;
    [SerializeField] private Sprite NormalCapSprite;
    [SerializeField] private Sprite PressedCapSprite;

    [SerializeField] private Button button;
    [SerializeField] private Image image;

    private Sprite KeySprite;
    private Sprite PressedKeySprite;

    public event Action<string> KeyDown;
    private bool isPressed = false;

    void Awake()
    {
        button.onClick.AddListener(OnKeyPressed);
    }
    private void OnEnable()
    {
        // Re-enabling always returns to the lowercase pair, though image.sprite is not changed
        // until the next cap change or press.
        KeySprite = NormalSprite;
        PressedKeySprite = PressedSprite;
    }
    private void OnDisable()
    {
        // Deactivating the object mid-animation halts the coroutine, so this restores the normal
        // sprite and clears the lock that would otherwise block every later press.
        ChangeImageSprite(KeySprite);
        isPressed = false;
    }
    public void ChangeKeyCap(bool isCap)
    {
        if (!isLetter)
            return;
        if(isCap)
        {
            KeySprite = NormalCapSprite;
            PressedKeySprite = PressedCapSprite;
        }
        else
        {
            KeySprite = NormalSprite;
            PressedKeySprite = PressedSprite;
        }
        image.sprite = KeySprite;
    }
    public void OnKeyPressed()
    {
        try
        {
            if (isPressed) return;
            isPressed = true;
            KeyDown?.Invoke(Key);
            // Enter still raises KeyDown but skips the animation and releases the lock at once.
            if (Key.Equals("Enter"))
            {
                isPressed = false;
                return;
            }
            // StartCoroutine cannot run on an inactive object, so the lock is released here
            // instead of by the animation.
            if (!gameObject.activeInHierarchy)
            {
                isPressed = false;
                return;
            }
            StartCoroutine(OnKeyPressAnimation());
        }
        catch (Exception e)
        {
            DebugUtility.LogException("Trying To process the key press", e);
        }
    }
    IEnumerator OnKeyPressAnimation()
    {
        ChangeImageSprite(PressedKeySprite);
        yield return new WaitForSeconds(0.075f);
        ChangeImageSprite(KeySprite);
        isPressed = false;
    }

    private void ChangeImageSprite(Sprite sprite)
    {
        try
        {
            image.sprite = sprite;
        }
        catch (Exception e)
        {
            DebugUtility.LogException("An error occurred while changing the sprite", e);
        }
    }
}
