//Imported by Inventory.9.cs with "using static FurnitureBuilder;". Inventory.9.cs uses none of its members, so it declares none.
public static class FurnitureBuilder
{
}
