//Imported by Inventory.JournalTabs.cs with "using static SaveLoadMenu;". Inventory.JournalTabs.cs uses none of its members, so it declares none.
public static class SaveLoadMenu
{
}
