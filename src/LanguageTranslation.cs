//Imported by Inventory.JournalTabs.cs with "using static LanguageTranslation;". Inventory.JournalTabs.cs uses none of its members, so it declares none.
public static class LanguageTranslation
{
}
