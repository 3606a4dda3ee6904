/*
 * Fills the inventory with fixed batches of items. SeedPack grants 55 kinds of seed at 99 each,
 * NutPack grants 14 kinds of nut at 10 each, and BombPack grants 24 kinds of bomb or explosive at
 * 99 each. Each pack is one straight run of AddItemToInventory calls in which only the item name
 * and the count change, and every other argument is the same literal tail. The three packs keep no
 * state of their own and need no call order between them, so any of them can run alone or
 * together, with the result of each add left to AddItemToInventory.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Grants the seed pack through 55 calls, one per seed name, each asking for 99 units. It
    /// returns nothing and checks nothing first, so calling it again sends the same 55 requests a
    /// second time, and how repeated names combine is up to AddItemToInventory. Because it is
    /// public, void and takes no parameters, other scripts can call it and the Unity editor can
    /// bind it as a UnityEvent listener.
    /// </summary>
    public void SeedPack()
    {
        // The second argument, 99, is the only count this method passes. Everything after it, from
        // the string "Loading" through the final 1f, is repeated unchanged in every call of all
        // three packs. A change to those default values for granted items therefore has to be made
        // in each of the 93 calls (55 + 14 + 24).
        AddItemToInventory("Rooted Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Fibrous Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Leafy Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Plump Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Wild Root Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // Calls run top to bottom, so the seeds reach AddItemToInventory in exactly the listed
        // order, with the five entries above sent before this one and the rest after it.
        AddItemToInventory("Carrot Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Potato Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Onion Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Turnip Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Sweet Potato Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Garlic Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Radish Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Beet Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Ginger Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Icy Root Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Lettuce Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Celery Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Broccoli Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Spinach Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Bok Choy Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Cauliflower Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Kale Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Cabbage Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Kohlrabi Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Dinosaur Kale Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // Names are plain string literals, so the compiler cannot catch a misspelt item name, and
        // a typo here reaches AddItemToInventory as a different string.
        AddItemToInventory("Tomato Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Zucchini Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Bell Pepper Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Cantaloupe Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Squash Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Chili Pepper Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Watermelon Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Eggplant Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Artichoke Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Cherry Tomato Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Strawberry Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Honeydew Melon Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Jalapeno Pepper Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Bean Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Cucumber Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Herb Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Pea Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Gourd Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Asparagus Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // Entries have no grouping in code; their position in the list is the only thing that
        // places one seed before another when the adds happen.
        AddItemToInventory("Corn Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Pumpkin Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Rhubarb Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Hops Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Sunflower Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Rice Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Wheat Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Barley Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Rye Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Oats Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // This is the last of the 55 seed calls, so one run of SeedPack requests 55 × 99 = 5445
        // units across all seeds. A further seed kind needs its own line with the same count and
        // argument tail.
        AddItemToInventory("Millet Seeds", 99, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
    }

    /// <summary>
    /// Grants 14 nuts with a count of 10 each, while the other two packs pass 99. Apart from that
    /// count and the names, its calls match those of SeedPack argument for argument, so the items
    /// differ only by name and quantity.
    /// </summary>
    public void NutPack()
    {
        // The count sits directly against the comma here, but it is still the second argument,
        // just as in the seed calls.
        AddItemToInventory("Kiki Nut",10, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Lusi Nut",10, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Rahr Nut",10, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Yumi Nut",10, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Puta Nut",10, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Tula Nut",10, "Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // From this call on the spacing after the count changes as well, but the values passed are
        // identical to those in the six calls above.
        AddItemToInventory("Pira Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Mipta Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Gubu Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Dudu Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Pae Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Jub Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Lala Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // The final nut call ends the method, so one run of NutPack requests 14 × 10 = 140 units
        // in total, in the order listed.
        AddItemToInventory("Eho Nut",10,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
    }
    /// <summary>
    /// Grants 24 explosives at 99 each using the same argument tail as the other packs. It shares
    /// nothing with SeedPack or NutPack, so it can be called on its own, before or after them.
    /// </summary>
    public void BombPack()
    {
        // Items are added one line per name with no loop or table, so the contents of this pack
        // are fixed at compile time by these 24 literal names.
        AddItemToInventory("Tiny Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Fast Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Magic Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // Not every entry carries Bomb in its name. Fireworks, Dynamite, Plastic Explosive and
        // Magnetic Dynamite go through the same call shape and count as the rest.
        AddItemToInventory("Fireworks",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Magnetic Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Dynamite",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Ice Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Star Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Soil Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Cake Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Egg Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Enchanted Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Sticky Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Cherry Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Toxic Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // Each line is independent of its neighbours, so deleting or reordering one changes only
        // that item and its place in the sequence of adds.
        AddItemToInventory("Plastic Explosive",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Magnetic Dynamite",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Offtune Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Spooky Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Time Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Menacing Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        AddItemToInventory("Golden Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
        // This is the final add of the pack, so one run of BombPack requests 24 × 99 = 2376 units
        // across all its items.
        AddItemToInventory("Nuclear Bomb",99,"Loading",0,0,0,0,0,"",1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,1f,0,0,0,0,false,true,0,false,1f);
    }

}
