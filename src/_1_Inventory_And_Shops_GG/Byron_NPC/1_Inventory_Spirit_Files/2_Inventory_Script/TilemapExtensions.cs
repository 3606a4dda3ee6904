namespace YourCommonTools
{
    //Imported by Inventory_Dialogue.cs with "using static YourCommonTools.TilemapExtensions;". Inventory_Dialogue.cs uses none of its members, so it declares none.
    public static class TilemapExtensions
    {
    }
}
