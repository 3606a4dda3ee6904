namespace Torvatra.WelroRex
{
    // How a piece of furniture is placed (ObjectData.objectType, read by ObjectPlacement): a decoration stands
    // anywhere without turning to the wall, a wall decoration hangs on a wall, cabinets snap to walls, corners and
    // neighbouring cabinets (on the wall or on the floor).
    public enum ObjType
    {
        Decoration,
        WallDecoration,
        WallCabinet,
        FloorCabinet
    }
}
