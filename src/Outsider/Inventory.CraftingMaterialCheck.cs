/*
 * Works out whether the player can craft a hovered recipe and fills a crafting info panel with the
 * result. The single method turns an exact recipe name into up to three ingredient name and amount
 * pairs, stored in shared Inventory fields. It then runs
 * CountItemsAvailableForCraftingInRefInventory over the player slots, the storage bin and the
 * fridge, and over five more storage tabs when the shed tier is 2. The found counters, zeroed at
 * the start and read after those scans, are compared with the amounts to set
 * youHaveMaterialToCraft. The same values decide which panel rows show, what text they carry and
 * whether they are cyan or white.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;
using System.Linq;
using UnityEngine.Rendering;
public partial class Inventory : MonoBehaviour
{
//crafting material scanner

    public void CheckIfYouHaveMaterialsToCraftItem(string name)
    {
        // Every call starts from a blank slate. The flag, the three found counters and the three
        // used counters go back to zero, and the requirement names and amounts are cleared. A name
        // that matches no branch below therefore leaves all three requirements with an empty name
        // and amount 0.
        youHaveMaterialToCraft = false;
        amtMat1Found = 0;
        amtMat2Found = 0;
        amtMat3Found = 0;
        amtMat1Used = 0;
        amtMat2Used = 0;
        amtMat3Used = 0;
        // refToChild is refreshed on every call from this object's first child. Unity's GetChild
        // throws when the index is out of range, so the Inventory object needs at least one child
        // before this runs.
        refToChild = transform.GetChild(0).gameObject;
        // The hovered name is stored before matching because the header text further down is built
        // from it, whether or not a recipe branch matches.
        hoveredCraftingName=name;
        // Clearing names and amounts here keeps each recipe independent of the previously hovered
        // one. A slot counts as used only because its amount is above zero; the rows below never
        // test the name string.
        craftingReq1Name="";
        craftingReq2Name="";
        craftingReq3Name="";
        craftingReq1Amt=0;
        craftingReq2Amt=0;
        craftingReq3Amt=0;

        // string.Equals is an exact, case-sensitive ordinal comparison, so "furnace blueprint" or
        // a name with trailing spaces falls through every branch. A null name throws here because
        // Equals is called on it. Each branch writes all six requirement fields, and an unused
        // slot always pairs an empty name with amount 0. Example: "Furnace Blueprint" sets slot 1
        // to 15 Stone and slot 2 to 3 Coal, and leaves slot 3 unused.
        if(name.Equals("Furnace Blueprint"))
        {
            craftingReq1Name = "Stone";
            craftingReq2Name = "Coal";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 3;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Tumbler Blueprint"))
        {
            // The slots are checked independently. The tumbler needs at least 1 Iron Ingot, 1
            // Blocks and 3 Coal at the same time, and a surplus in one slot never makes up for a
            // shortfall in another.
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Blocks";
            craftingReq3Name= "Coal";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt= 3;
        }
        else if(name.Equals("Miners Treat"))
        {
            // Single-ingredient entries fill only slot 1. Slots 2 and 3 stay at amount 0, which
            // later hides their rows and lets their found checks pass with any count of zero or
            // more.
            craftingReq1Name = "Rock Candy";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Forge Blueprint"))
        {
            // Forge and Kiln share Blocks and Iron Ingot but differ in amounts and in the Coal
            // slot. Forge needs 4 Blocks, 2 Iron Ingot and 3 Coal, while Kiln needs 4 Blocks and 1
            // Iron Ingot only.
            craftingReq1Name = "Blocks";
            craftingReq2Name = "Iron Ingot";
            craftingReq3Name = "Coal";
            craftingReq1Amt = 4;
            craftingReq2Amt = 2;
            craftingReq3Amt = 3;
        }
        else if(name.Equals("Storm Spike Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Coal";
            craftingReq3Name = "";
            craftingReq1Amt = 4;
            craftingReq2Amt = 3;
            craftingReq3Amt = 0;
        }
       else if(name.Equals("Miners Burger"))
       {
            craftingReq1Name = "Retro Rock Candy";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Crystallizer Blueprint"))
        {
            // The Crystallizer needs one each of three items. If any one is missing, for example 0
            // Magic Dust, the test 0 >= 1 fails for slot 3 and the craft is blocked.
            craftingReq1Name = "Diamond";
            craftingReq2Name = "Platinum Ingot";
            craftingReq3Name = "Magic Dust";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Miners Pie"))
        {
            craftingReq1Name = "Rare Rock Candy";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Sewing Wheel Blueprint"))
        {
            // Sewing Wheel and Seed Extractor both use Lumber, but in different slots (1 and 2).
            // Lumber's found count is compared through slot 1 for one recipe and through slot 2
            // for the other.
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Seed Extractor Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Lumber";
            craftingReq3Name = "";
            craftingReq1Amt = 1;
            craftingReq2Amt = 2;
            craftingReq3Amt = 0;
        }
        
        else if(name.Equals("Wild Root Seeds"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Rooted Seeds"))
        {
            // Ingredients can themselves be craftable entries. Rooted Seeds takes 3 Wild Root
            // Seeds, and each of those takes 10 Plant Fibre. Only the direct ingredient is
            // required here, so a player with 30 Plant Fibre and no Wild Root Seeds still fails
            // this check.
            craftingReq1Name = "Wild Root Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
       else if(name.Equals("Leafy Seeds"))
       {
            craftingReq1Name = "Wild Root Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Plump Seeds"))
        {
            craftingReq1Name = "Wild Root Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Fibrous Seeds"))
        {
            craftingReq1Name = "Wild Root Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
       else if(name.Equals("Carrot Seeds"))
       {
            // Carrot Seeds sits two steps above Plant Fibre: 3 Rooted Seeds, each from 3 Wild Root
            // Seeds, each from 10 Plant Fibre. That is 3 × 3 × 10 = 90 Plant Fibre in raw terms,
            // but the check only asks for the 3 Rooted Seeds.
            craftingReq1Name = "Rooted Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Lettuce Seeds"))
        {
            craftingReq1Name = "Leafy Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Tomato Seeds"))
        {
            craftingReq1Name = "Plump Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
       else if(name.Equals("Bean Seeds"))
       {
            craftingReq1Name = "Fibrous Seeds";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Rice Seeds"))
        {
            // The grain seed branches from Rice to Millet share one requirement, 15 Plant Fibre.
            // Each branch keeps its own copy, so changing one amount leaves the others unchanged.
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Wheat Seeds"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Barley Seeds"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Rye Seeds"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Oats Seeds"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Millet Seeds"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Compost Bin Blueprint")) 
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 25;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Recycling Bin Blueprint")) 
        {
            // Recycling Bin and Worm Composter both need 4 Plastic. Plastic Explosive further down
            // asks for 2 Plastic in slot 3.
            craftingReq1Name = "Plastic";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 4;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Worm Composter Blueprint"))
        {
            craftingReq1Name = "Plastic";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 4;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Kiln Blueprint"))
        {
            craftingReq1Name = "Blocks";
            craftingReq2Name = "Iron Ingot";
            craftingReq3Name = "";
            craftingReq1Amt = 4;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Bag of Sand"))
        {
            // Bag of Sand is an ingredient of Soil Bomb below. Its own 10 Sandstone requirement
            // only applies when the bag itself is crafted.
            craftingReq1Name = "Sandstone";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Bag of Clay")) 
        {
            craftingReq1Name = "Coal";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Bag of Silt")) 
        {
            craftingReq1Name = "Spongy Material";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Saw Blueprint")) 
        {
            // Amounts are whole item counts compared with >= below, so finding exactly 25 Logs
            // meets this requirement.
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 25;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Grinder Blueprint")) 
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Hardwood Lumber";
            craftingReq3Name = "Pumice";
            craftingReq1Amt = 2;
            craftingReq2Amt = 2;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Bee Colony Blueprint")) 
        {
            craftingReq1Name = "Hardwood Lumber";
            craftingReq2Name = "Iron Ingot";
            craftingReq3Name = "";
            craftingReq1Amt = 4;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Aging Barrel Blueprint")) 
        {
            craftingReq1Name = "Hardwood Lumber";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Coal";
            craftingReq1Amt = 3;
            craftingReq2Amt = 1;
            craftingReq3Amt = 5;
        }
        else if(name.Equals("Mushroom Bag Blueprint")) 
        {
            craftingReq1Name = "Compost";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Tapping Bucket")) 
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Fence Blueprint")) 
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 1;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Fence Gate Blueprint")) 
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Iron Ingot";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Ash Tree Sapling"))
        {
            // The first four saplings need 10 Logs and the last four (Elm, Fir, Maple, Willow)
            // need 15. With 12 Logs found, Ash shows 12/10 in cyan while Elm shows 12/15 in white.
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Spruce Tree Sapling"))
        {
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Birch Tree Sapling"))
        {
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Pine Tree Sapling"))
        {
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Elm Tree Sapling"))
        {
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Fir Tree Sapling"))
        {
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Maple Tree Sapling"))
        {
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Willow Tree Sapling"))
        {
            craftingReq1Name = "Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Puta Nut")) 
        {
            // Every nut entry asks for 5 of "Hardwood Log". That name is a different string from
            // the "Log" used by the saplings, so the two are separate requirements.
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Kiki Nut")) 
        {
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Pae Nut")) 
        {
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Pira Nut")) 
        {
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Mipta Nut")) 
        {
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Eho Nut")) 
        {
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Gubu Nut")) 
        {
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Dudu Nut")) 
        {
            craftingReq1Name = "Hardwood Log";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Sprinkler Blueprint"))
        {
            // The three sprinkler entries all take one Mechanical Part in slot 2. They differ in
            // slot 1 (Iron Ingot, Mythril Ingot, then Opal), and only the rainbow version adds
            // Magic Dust in slot 3.
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Mythril Sprinkler Blueprint"))
        {
            craftingReq1Name = "Mythril Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Rainbow Sprinkler Blueprint"))
        {
            craftingReq1Name = "Opal";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "Magic Dust";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }

      
        else if(name.Equals("Male Scarecrow Blueprint"))
        {
            // Scarecrow entries place Plant Fibre in different slots: slot 3 at 10 here, but slot
            // 2 in the Spooky and Melon versions. The slot number only decides which panel row and
            // which found counter an ingredient is paired with; the overall pass or fail comes out
            // the same.
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Yarn";
            craftingReq3Name = "Plant Fibre";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 10;
        }
        else if(name.Equals("Female Scarecrow Blueprint"))
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Yarn";
            craftingReq3Name = "Plant Fibre";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 10;
        }
        else if(name.Equals("Spooky Scarecrow Blueprint"))
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Plant Fibre";
            craftingReq3Name = "Pumpkin";
            craftingReq1Amt = 1;
            craftingReq2Amt = 10;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Vintage Male Scarecrow Blueprint"))
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Yarn";
            craftingReq3Name = "Plant Fibre";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 10;
        }
        else if(name.Equals("Vintage Female Scarecrow Blueprint"))
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Yarn";
            craftingReq3Name = "Plant Fibre";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 10;
        }
        else if(name.Equals("Melon Scarecrow Blueprint"))
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Plant Fibre";
            craftingReq3Name = "Watermelon";
            craftingReq1Amt = 1;
            craftingReq2Amt = 10;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Gourmet Processor Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Gold Ingot";
            craftingReq3Name = "Mechanical Part";
            craftingReq1Amt = 4;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Canner Blueprint"))
        {
            // The processor machines from Canner to Distiller all need 1 Iron Ingot, 2 Copper
            // Ingot and 1 Mechanical Part, each spelled out in its own branch.
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Mechanical Part";
            craftingReq1Amt = 1;
            craftingReq2Amt = 2;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Juicer Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Mechanical Part";
            craftingReq1Amt = 1;
            craftingReq2Amt = 2;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Mixer Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Mechanical Part";
            craftingReq1Amt = 1;
            craftingReq2Amt = 2;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Oil Extractor Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Mechanical Part";
            craftingReq1Amt = 1;
            craftingReq2Amt = 2;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Dehydrator Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Mechanical Part";
            craftingReq1Amt = 1;
            craftingReq2Amt = 2;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Distiller Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Mechanical Part";
            craftingReq1Amt = 1;
            craftingReq2Amt = 2;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Dairy Densifier Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Incubator Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Copper Ingot";
            craftingReq3Name = "Lumber";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Butter Churn Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Mayonizer Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Yogurt Maker Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Icecream Maker Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Honey Centrifuge Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 2;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Pet Treat"))
        {
            // The pet treat tiers change only the Plant Fibre amount: 10, 20, 30 and 40.
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Tasty Pet Treat"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 20;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Delicious Pet Treat"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 30;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Gourmet Pet Treat"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 40;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Compactor Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Mechanical Part";
            craftingReq3Name = "";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Fish Trap Blueprint"))
        {
            craftingReq1Name = "Iron Ingot";
            craftingReq2Name = "Yarn";
            craftingReq3Name = "";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Basic Fishing Bait"))
        {
            // The bait tiers likewise scale only Plant Fibre: 10, 15 and then 25.
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 10;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Good Fishing Bait"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 15;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Superior Fishing Bait"))
        {
            craftingReq1Name = "Plant Fibre";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 25;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Chest Blueprint")) 
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "Iron Ingot";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Underground Ladder Blueprint")) 
        {
            craftingReq1Name = "Lumber";
            craftingReq2Name = "";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 0;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Tiny Bomb"))
        {
            // Bomb entries mostly use Gunpowder in slot 1 and Coal in slot 2, with a tier-specific
            // third item. Tiny Bomb needs 1 of each, Bomb 3 of each and Dynamite 5 of each.
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Fast Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Quartz";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Magic Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Magic Dust";
            craftingReq3Name = "";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Fireworks"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Smoky Quartz";
            craftingReq3Name = "";
            craftingReq1Amt = 1;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Magnetic Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Magnet";
            craftingReq1Amt = 3;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Dynamite"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "";
            craftingReq1Amt = 5;
            craftingReq2Amt = 5;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Ice Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Ice";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 10;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Star Bomb"))
        {
            // Star Bomb is the bomb entry without Gunpowder. Coal takes slot 1, so its panel rows
            // are ordered differently from the neighbouring bombs.
            craftingReq1Name = "Coal";
            craftingReq2Name = "Magic Dust";
            craftingReq3Name = "Violet Fluorite";
            craftingReq1Amt = 3;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Soil Bomb"))
        {
            // Soil Bomb asks for craftable bags as ingredients. Making 3 Bags of Sand from scratch
            // would take 30 Sandstone, but only finished bags are required here.
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Bag of Silt";
            craftingReq3Name = "Bag of Sand";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 3;
        }
        else if(name.Equals("Cake Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Flour";
            craftingReq3Name = "Butter";
            craftingReq1Amt = 3;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Egg Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Large Egg";
            craftingReq3Name = "";
            craftingReq1Amt = 3;
            craftingReq2Amt = 1;
            craftingReq3Amt = 0;
        }
        else if(name.Equals("Enchanted Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Brain Mushroom";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Sticky Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Maple Syrup";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 3;
        }
        else if(name.Equals("Cherry Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Cherry Tomato";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Toxic Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Stinkhorn Mushroom";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Plastic Explosive"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Plastic";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 2;
        }
        else if(name.Equals("Magnetic Dynamite"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Magnet";
            craftingReq1Amt = 5;
            craftingReq2Amt = 10;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Offtune Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Spongy Material";
            // Names must match exactly, punctuation included, so the apostrophe is part of the
            // stored ingredient name.
            craftingReq3Name = "Fool's Mushroom";
            craftingReq1Amt = 3;
            craftingReq2Amt = 10;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Spooky Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Large Pumpkin";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Time Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Emerald";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Menacing Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Garnet";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Golden Bomb"))
        {
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Coal";
            craftingReq3Name = "Gold Ingot";
            craftingReq1Amt = 3;
            craftingReq2Amt = 3;
            craftingReq3Amt = 1;
        }
        else if(name.Equals("Nuclear Bomb"))
        {
            // This is the last recipe branch. If nothing above matched, the requirement fields
            // keep the cleared values from the top of the method, and all three rows below end up
            // hidden with empty text.
            craftingReq1Name = "Gunpowder";
            craftingReq2Name = "Platinum Ingot";
            craftingReq3Name = "Magic Dust";
            craftingReq1Amt = 10;
            craftingReq2Amt = 1;
            craftingReq3Amt = 1;
        }
        // Row visibility depends only on the amount. Children 1 to 3 of the info panel stand for
        // slots 1 to 3, so a one-ingredient recipe shows only child 1. The panel needs at least
        // five children, because indices 0 to 4 are used.
        if(craftingReq1Amt>0)
        {   craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);   }
        else
        {   craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(false);  }

        // Slot 2 follows the same rule. A zero amount hides the row, and its text is also blanked
        // further down.
        if(craftingReq2Amt>0)
        {   craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(true);   }
        else
        {   craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(false);  }

        // Slot 3 is shown only for three-ingredient recipes, since every branch that leaves slot 3
        // unused sets its amount to 0.
        if(craftingReq3Amt>0)
        {   craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(true);   }
        else
        {   craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);  }

        // clean up / keep hidden
        craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);

        // count resources in player inv
        CountItemsAvailableForCraftingInRefInventory(referenceTo_InventorySlots);
        //count resources in player storage 
        CountItemsAvailableForCraftingInRefInventory(StorageBin_InventorySlotsRef);
        // The player slots, storage bin and fridge are scanned on every call, in that order. The
        // comparison below reads amtMat1Found to amtMat3Found, which were zeroed at the top and
        // are not otherwise written in this method. Any amount found therefore has to come from
        // these calls.
        CountItemsAvailableForCraftingInRefInventory(Fridge_InventorySlotsRef);
 
        // if the PlayerStorageShed is Tier 2...
        if(PlayerStorageShedTierLevel==2)
        {
        //scan extra items from each storage tab
            CountItemsAvailableForCraftingInRefInventory(StorageBin_InventorySlotsRef_Tab2);
            // Only a tier of exactly 2 adds tabs 2 to 6. Any other tier value, such as 1 or 3,
            // scans only the base storage bin slots.
            CountItemsAvailableForCraftingInRefInventory(StorageBin_InventorySlotsRef_Tab3);
            CountItemsAvailableForCraftingInRefInventory(StorageBin_InventorySlotsRef_Tab4);
            CountItemsAvailableForCraftingInRefInventory(StorageBin_InventorySlotsRef_Tab5);
            CountItemsAvailableForCraftingInRefInventory(StorageBin_InventorySlotsRef_Tab6);
        }

        // All three slots must be covered at once. Example: Furnace Blueprint with 20 Stone and 2
        // Coal found gives 20 >= 15 true, 2 >= 3 false, and 0 >= 0 true for the unused slot. The
        // flag stays false and the header turns white.
        if(amtMat1Found>=craftingReq1Amt && amtMat2Found>=craftingReq2Amt && amtMat3Found>=craftingReq3Amt)
        {
            // The flag was reset to false at the top, so this is the only line in this method that
            // can make it true.
            youHaveMaterialToCraft=true;
            // The header in child 0 turns cyan to signal a craftable recipe. This write and the
            // other colour and text writes need a TextMeshPro component on children 0 to 3.
            // GetComponent returns null otherwise, and the property access then throws.
            craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().color=Color.cyan;
        }
        else
        {   craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().color=Color.white;  }

        // The header text is whatever TRRef.GetTranslationAndSetFont returns for the hovered name,
        // given the header's own TextMeshPro component. It is written on every call, whether a
        // recipe matched or not.
        craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text=TRRef.GetTranslationAndSetFont(hoveredCraftingName,craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
     
        // Row text is four spaces, the string returned for the ingredient name, two spaces, then
        // found/required. Example: 20 Stone found against 15 ends in "  20/15". The found count is
        // not capped at the requirement, so any surplus stays visible.
        if(craftingReq1Amt>0)
        {    craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text="    "+TRRef.GetTranslationAndSetFont(craftingReq1Name,craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0)+"  "+amtMat1Found.ToString()+"/"+craftingReq1Amt.ToString();   }
        else
        {   craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text="";   }

        // Slot 2 uses the same layout. With amount 0 its text is set to empty, so nothing is left
        // over from an earlier hover on these same row objects.
        if(craftingReq2Amt>0)
        {    craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text="    "+TRRef.GetTranslationAndSetFont(craftingReq2Name,craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>(),false,false,0)+"  "+amtMat2Found.ToString()+"/"+craftingReq2Amt.ToString();   }
        else
        {   craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text="";   }

        // Slot 3 is built the same way, and its found count is compared against craftingReq3Amt
        // only.
        if(craftingReq3Amt>0)
        {    craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text="    "+TRRef.GetTranslationAndSetFont(craftingReq3Name,craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>(),false,false,0)+"  "+amtMat3Found.ToString()+"/"+craftingReq3Amt.ToString();   }
        else
        {   craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text="";   }
        
        // Each row's colour uses the same >= test as the overall flag, so a row is cyan exactly
        // when its own slot is covered. An unused slot with nothing found is also cyan because 0
        // >= 0, which is not seen while that row is inactive.
        if(amtMat1Found>=craftingReq1Amt)
        {   craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color=Color.cyan;   }
        else
        {   craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color=Color.white;   }

        // In the furnace example, 2 Coal found against 3 needed leaves row 2 white while row 1 is
        // cyan, so the short ingredient stands out.
        if(amtMat2Found>=craftingReq2Amt)
        {   craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color=Color.cyan;   }
        else
        {   craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color=Color.white;   }

        // Slot 3 gets the same treatment. Text and colour are separate properties, so setting the
        // colour after the text does not change the outcome.
        if(amtMat3Found>=craftingReq3Amt)
        {   craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color=Color.cyan;   }
        else
        {   craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color=Color.white;   }
    }

}
