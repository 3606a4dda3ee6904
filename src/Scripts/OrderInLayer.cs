using UnityEngine;

//A component on the children of the tree prefabs. Inventory removes it from the trees it spawns as road decorations (SpawnEnvironmentForRoadZone).
public class OrderInLayer : MonoBehaviour
{
}
