//Imported by Inventory.9.cs with "using static SaveLoadMenu;". Inventory.9.cs uses none of its members, so it declares none.
public static class SaveLoadMenu
{
}
