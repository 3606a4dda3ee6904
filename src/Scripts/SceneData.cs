using UnityEngine;

// The zone's "SceneData" object: the holder of the objects placed in the zone (plants, fixtures), its children.
public class SceneData : MonoBehaviour
{
    public int placedObjectCount => transform.childCount;

    // The game keeps the holder as a GameObject (Inventory.referenceToSceneData).
    public static implicit operator SceneData(GameObject holder)
    {
        return holder != null ? holder.GetComponent<SceneData>() : null;
    }
}
