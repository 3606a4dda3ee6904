using System.Collections.Generic;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>Item icons of the tutorial quests' rewards (AddToCardQuestValue): the stone quest's Furnace Blueprint.</summary>
        static partial void MenusAndInput(string folder, List<string> names)
        {
            if (folder.TrimEnd('/') != "Items/InventorySprites/itemSprites") return;
            names.Add("Furnace Blueprint");
        }
    }
}
