/// <summary>
/// Values of SavedObjectData.spawnType, which the save files store as a plain int.
/// </summary>
public static class SpawnObjectType
{
    // 0 - Normal Object (Base object or a Clone): an item that is picked up and held in an inventory slot.
    public const int FruitTreePickableItem = 0;
}
