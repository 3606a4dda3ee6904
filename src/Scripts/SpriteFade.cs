using UnityEngine;

//A component of the tree prefabs. Inventory removes it from the trees it spawns as road decorations (SpawnEnvironmentForRoadZone).
public class SpriteFade : MonoBehaviour
{
}
