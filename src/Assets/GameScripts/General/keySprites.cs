/*
 * Maps key codes to sprites with a linear search: the first entry with a matching KeyCode wins,
 * and a missing key logs an error and returns null.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Key Sprites", menuName = "Obvetor/Key Sprites", order = 3)]
public class keySprites : ScriptableObject
{
    [SerializeField] keySprite[] keys;

    public Sprite GetKeySprite(KeyCode type)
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
public class keySprite
{
    public KeyCode KeyType;
    public Sprite Sprite;
}
