//Imported by Inventory.9.cs with "using static InventoryEnums;". Inventory.9.cs uses none of its members, so it declares none.
public static class InventoryEnums
{
}
