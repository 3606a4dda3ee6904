/*
 * An asset that maps controller key types to sprites; GetKeySprite looks one up.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Controller Sprites", menuName = "Obvetor/Controller Sprites", order = 4)]
public class ControllerSprite : ScriptableObject
{
    [SerializeField] controllerKeySprite[] keys;

    /// <summary>
    /// The search is linear and the first matching entry wins; a type that is not found logs an
    /// error and returns null.
    /// </summary>
    public Sprite GetKeySprite(ControllerKeyType type)
    {
        foreach (var item in keys)
        {
            if (item.KeyType == type)
                return item.Sprite;
        }
        Debug.LogError($"{type}: is not found");
        return null;
    }
}

[System.Serializable]
public class controllerKeySprite
{
    public ControllerKeyType KeyType;
    public Sprite Sprite;
}
