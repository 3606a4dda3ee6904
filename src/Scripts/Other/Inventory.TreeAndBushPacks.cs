/*
 * Grants fixed sets of planting items to the inventory, one set per method. Each method is a
 * straight run of AddItemToInventory calls that pass an item name and a quantity, with no checks,
 * loops or return values. The three packs differ only in their name lists and in the amount per
 * name: 99 for the fruit and berry packs and 1 for the plain tree pack. Calls run in the order
 * written, so whatever AddItemToInventory does with slots or ordering follows this sequence.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Makes 61 calls, each adding 99 of one fruit tree sapling. The names are plain string
    /// literals with no shared constants, spelling included, so each must be kept in step by hand
    /// with whatever name AddItemToInventory matches against.
    /// </summary>
    public void FruitTreePack() {
        AddItemToInventory("Apple Tree Sapling", 99);
        AddItemToInventory("Lemon Tree Sapling", 99);
        AddItemToInventory("Pineapple Tree Sapling", 99);
        AddItemToInventory("Kiwi Tree Sapling", 99);
        AddItemToInventory("Dragon Fruit Tree Sapling", 99);
        AddItemToInventory("Cherry Tree Sapling", 99);
        AddItemToInventory("Plum Tree Sapling", 99);
        AddItemToInventory("Pear Tree Sapling", 99);
        AddItemToInventory("Avocado Tree Sapling", 99);
        AddItemToInventory("Lime Tree Sapling", 99);
        AddItemToInventory("Apricot Tree Sapling", 99);
        AddItemToInventory("Cocoa Tree Sapling", 99);
        AddItemToInventory("Orange Tree Sapling", 99);
        AddItemToInventory("Blood Orange Tree Sapling", 99);
        AddItemToInventory("Mandarin Orange Tree Sapling", 99);
        AddItemToInventory("Banana Tree Sapling", 99);
        AddItemToInventory("Acai Tree Sapling", 99);
        AddItemToInventory("Crab Apple Tree Sapling", 99);
        AddItemToInventory("Coconut Tree Sapling", 99);
        AddItemToInventory("Date Tree Sapling", 99);
        AddItemToInventory("Durian Tree Sapling", 99);
        AddItemToInventory("Fig Tree Sapling", 99);
        AddItemToInventory("Goji Tree Sapling", 99);
        AddItemToInventory("Grapefruit Tree Sapling", 99);
        AddItemToInventory("Guava Tree Sapling", 99);
        AddItemToInventory("Lychee Tree Sapling", 99);
        AddItemToInventory("Mango Tree Sapling", 99);
        AddItemToInventory("Papaya Tree Sapling", 99);
        AddItemToInventory("Peach Tree Sapling", 99);
        AddItemToInventory("Starfruit Tree Sapling", 99);
        AddItemToInventory("Tamarind Tree Sapling", 99);
        AddItemToInventory("Chokecherry Tree Sapling", 99);
        AddItemToInventory("Mulberry Tree Sapling", 99);
        AddItemToInventory("Saskatoon Berry Tree Sapling", 99);
        AddItemToInventory("Pomegranite Tree Sapling", 99);
        AddItemToInventory("Starapple Tree Sapling", 99);
        AddItemToInventory("Jackfruit Tree Sapling", 99);
        AddItemToInventory("Cherimoya Tree Sapling", 99);
        AddItemToInventory("Buddhas Hand Tree Sapling", 99);
        AddItemToInventory("Rambutan Tree Sapling", 99);
        AddItemToInventory("Nectarine Tree Sapling", 99);
        AddItemToInventory("Green Olive Tree Sapling", 99);
        AddItemToInventory("Black Olive Tree Sapling", 99);
        AddItemToInventory("Green Grape Vine Tree Sapling", 99);
        AddItemToInventory("Red Grape Vine Tree Sapling", 99);
        AddItemToInventory("Purple Grape Vine Tree Sapling", 99);
        // From here down to the Lychee entry, every name repeats one already passed above. Each of
        // those ten saplings therefore gets a second call of 99, so 198 are requested in total.
        // How the repeat lands depends on AddItemToInventory.
        AddItemToInventory("Coconut Tree Sapling", 99);
        AddItemToInventory("Starfruit Tree Sapling", 99);
        AddItemToInventory("Rambutan Tree Sapling", 99);
        AddItemToInventory("Green Olive Tree Sapling", 99);
        AddItemToInventory("Blood Orange Tree Sapling", 99);
        AddItemToInventory("Durian Tree Sapling", 99);
        AddItemToInventory("Papaya Tree Sapling", 99);
        AddItemToInventory("Tamarind Tree Sapling", 99);
        AddItemToInventory("Peach Tree Sapling", 99);
        AddItemToInventory("Lychee Tree Sapling", 99);
        // These three apple varieties are names distinct from the plain Apple Tree Sapling at the
        // top, so they get their own calls rather than adding to that one.
        AddItemToInventory("Granny Smith Apple Tree Sapling", 99);
        AddItemToInventory("Golden Delicious Apple Tree Sapling", 99);
        AddItemToInventory("Fuji Apple Tree Sapling", 99);
        AddItemToInventory("Sugarapple Tree Sapling", 99);
        AddItemToInventory("Persimmon Tree Sapling", 99);
    }

    /// <summary>
    /// Adds 99 each of 15 berry bush saplings; unlike the fruit tree pack, no name in this list
    /// repeats.
    /// </summary>
    public void BerryBushPack() {
        AddItemToInventory("Blueberry Bush Sapling", 99);
        AddItemToInventory("Raspberry Bush Sapling", 99);
        AddItemToInventory("Blackberry Bush Sapling", 99);
        AddItemToInventory("Blackcurrant Bush Sapling", 99);
        AddItemToInventory("Redcurrant Bush Sapling", 99);
        AddItemToInventory("Elderberry Bush Sapling", 99);
        AddItemToInventory("Haskap Berry Bush Sapling", 99);
        AddItemToInventory("Cranberry Bush Sapling", 99);
        AddItemToInventory("Cloudberry Bush Sapling", 99);
        AddItemToInventory("Huckleberry Bush Sapling", 99);
        AddItemToInventory("Buffaloberry Bush Sapling", 99);
        AddItemToInventory("Salmonberry Bush Sapling", 99);
        AddItemToInventory("Passionfruit Bush Sapling", 99);
        AddItemToInventory("Sea Buckthorn Bush Sapling", 99);
        AddItemToInventory("Gooseberry Bush Sapling", 99);
    }

    /// <summary>
    /// Adds a single one of each of 30 saplings: 22 named tree kinds followed by eight lettered
    /// bush saplings. One call yields 30 items at 1 each, rather than stacks of 99 like the other
    /// packs.
    /// </summary>
    public void TreePack() {
        AddItemToInventory("Ash Tree Sapling", 1);
        AddItemToInventory("Aspen Tree Sapling", 1);
        AddItemToInventory("Birch Tree Sapling", 1);
        AddItemToInventory("Buckthorn Tree Sapling", 1);
        AddItemToInventory("Cedar Tree Sapling", 1);
        AddItemToInventory("Dogwood Tree Sapling", 1);
        AddItemToInventory("Elm Tree Sapling", 1);
        AddItemToInventory("Fir Tree Sapling", 1);
        AddItemToInventory("Hemlock Tree Sapling", 1);
        AddItemToInventory("Holly Tree Sapling", 1);
        AddItemToInventory("Larch Tree Sapling", 1);
        AddItemToInventory("Maple Tree Sapling", 1);
        AddItemToInventory("Oak Tree Sapling", 1);
        AddItemToInventory("Palm Tree Sapling", 1);
        AddItemToInventory("Pine Tree Sapling", 1);
        AddItemToInventory("Poplar Tree Sapling", 1);
        AddItemToInventory("Redwood Tree Sapling", 1);
        AddItemToInventory("Sequoia Tree Sapling", 1);
        AddItemToInventory("Spruce Tree Sapling", 1);
        AddItemToInventory("Walnut Tree Sapling", 1);
        AddItemToInventory("Willow Tree Sapling", 1);
        AddItemToInventory("Yew Tree Sapling", 1);
        // These names carry no species and are passed as literal text ending in the letters A
        // through H.
        AddItemToInventory("Bush Sapling A", 1);
        AddItemToInventory("Bush Sapling B", 1);
        AddItemToInventory("Bush Sapling C", 1);
        AddItemToInventory("Bush Sapling D", 1);
        AddItemToInventory("Bush Sapling E", 1);
        AddItemToInventory("Bush Sapling F", 1);
        AddItemToInventory("Bush Sapling G", 1);
        AddItemToInventory("Bush Sapling H", 1);
    }
}
