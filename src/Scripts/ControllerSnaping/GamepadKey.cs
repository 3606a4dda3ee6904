/*
 * Caches the Button on this object in Awake, then attaches onButtonPress to its click in Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamepadKey : MonoBehaviour
{
    [SerializeField] private string Key;

    Button btn;

    private void Awake()
    {
        btn = GetComponent<Button>();
    }
    void Start()
    {
        btn.onClick.AddListener(onButtonPress);
    }

private void onButtonPress()
    {
    }

}
