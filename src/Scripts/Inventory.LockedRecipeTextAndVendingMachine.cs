/*
 * Supports the crafting panel and a few item interactions by walking the inventory slot hierarchy,
 * where each filled slot's first child carries an ItemData with itemName and stackAmt.
 * Display_LockedRecipeText and CheckIfYouHaveMaterials share the craftingReq and amtMat fields, so
 * each resets the fields it uses before filling them. ConsumeInventoryItem removes one unit from
 * the first matching slot. ReturnFuelAmtOfItem maps item names to fuel values through ordered
 * checks and burnable lists. The vending machine methods roll rarity or gender at random, then add
 * an item to the inventory or spawn a creature into the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using MoreMountains.Feedbacks;

public partial class Inventory : MonoBehaviour
{


    








    /// <summary>
    /// Fills the crafting information panel for a recipe that is still locked. The only text it
    /// shows is an unlock requirement picked by exact name, and the material rows are hidden. Child
    /// 0 of craftingInformationTextReference holds the requirement line, children 1 to 3 are
    /// material rows, and child 4 is always switched off here.
    /// </summary>
    public void Display_LockedRecipeText(string name)
    {
        // Clears the found and used counters so nothing from a previously hovered, craftable
        // recipe carries into this panel or into later checks that read these shared fields.
        youHaveMaterialToCraft = false;

        amtMat1Found = 0;
        amtMat2Found = 0;
        amtMat3Found = 0;

        amtMat1Used = 0;
        amtMat2Used = 0;
        amtMat3Used = 0;

        // Caches the first child of this object and the hovered recipe name in shared fields.
        // Nothing else in this method reads refToChild or hoveredCraftingName.
        refToChild = transform.GetChild(0).gameObject;

        hoveredCraftingName = name;


        // All three requirement names and amounts are reset before the lookup. An unknown name
        // leaves craftingReq1Name empty, so the top line is then set from TRRef.T called with an
        // empty string.
        craftingReq1Name = "";
        craftingReq2Name = "";
        craftingReq3Name = "";

        craftingReq1Amt = 0;
        craftingReq2Amt = 0;
        craftingReq3Amt = 0;

        // Each line is an independent if, not an else-if, so every comparison runs on each call.
        // The match is exact and case-sensitive, and a name listed on two lines would end with the
        // later text. Only craftingReq1Name is ever set; for example, "Iron Pickaxe" yields
        // "Unlocks at Mining Lv5".
        if (name.Equals("Furnace Blueprint")) { craftingReq1Name = "Unlocks at Mining Lv1"; }
        if (name.Equals("Tumbler Blueprint")) { craftingReq1Name = "Unlocks at Mining Lv2"; }
        if (name.Equals("Miners Treat")) { craftingReq1Name = "Unlocks at Mining Lv3"; }
        if (name.Equals("Miners Burger")) { craftingReq1Name = "Unlocks at Mining Lv3"; }
        if (name.Equals("Storm Spike Blueprint")) { craftingReq1Name = "Unlocks at Mining Lv4"; }
        if (name.Equals("Iron Pickaxe")) { craftingReq1Name = "Unlocks at Mining Lv5"; }
        if (name.Equals("Forge Blueprint")) { craftingReq1Name = "Unlocks at Mining Lv7"; }
        if (name.Equals("Crystallizer Blueprint")) { craftingReq1Name = "Unlocks at Mining Lv9"; }
        if (name.Equals("Orichalcum Pickaxe")) { craftingReq1Name = "Unlocks at Mining Lv10"; }

        if (name.Equals("Saw Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv1"; }
        if (name.Equals("Ash Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv1"; }
        if (name.Equals("Spruce Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv2"; }
        if (name.Equals("Fence Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv2"; }
        if (name.Equals("Fence Gate Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv2"; }
        if (name.Equals("Birch Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv2"; }
        if (name.Equals("Pine Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv2"; }
        if (name.Equals("Mushroom Bag Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv8"; }
        if (name.Equals("Elm Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv3"; }
        if (name.Equals("Fir Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv3"; }
        if (name.Equals("Grinder Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv4"; }
        if (name.Equals("Maple Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv4"; }
        if (name.Equals("Willow Tree Sapling")) { craftingReq1Name = "Unlocks at Logging Lv4"; }
        if (name.Equals("Iron Axe")) { craftingReq1Name = "Unlocks at Logging Lv5"; }
        if (name.Equals("Kiki Nut")) { craftingReq1Name = "Unlocks at Logging Lv5"; }
        if (name.Equals("Pae Nut")) { craftingReq1Name = "Unlocks at Logging Lv5"; }
        if (name.Equals("Pira Nut")) { craftingReq1Name = "Unlocks at Logging Lv5"; }
        if (name.Equals("Aging Barrel Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv6"; }
        if (name.Equals("Tapping Bucket")) { craftingReq1Name = "Unlocks at Logging Lv6"; }
        if (name.Equals("Puta Nut")) { craftingReq1Name = "Unlocks at Logging Lv6"; }
        if (name.Equals("Sander Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv7"; }
        if (name.Equals("Mipta Nut")) { craftingReq1Name = "Unlocks at Logging Lv7"; }
        if (name.Equals("Eho Nut")) { craftingReq1Name = "Unlocks at Logging Lv8"; }
        if (name.Equals("Bee Colony Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv9"; }
        if (name.Equals("Honey Centrifuge Blueprint")) { craftingReq1Name = "Unlocks at Logging Lv9"; }
        if (name.Equals("Gubu Nut")) { craftingReq1Name = "Unlocks at Logging Lv9"; }
        if (name.Equals("Orichalcum Axe")) { craftingReq1Name = "Unlocks at Logging Lv10"; }
        if (name.Equals("Dudu Nut")) { craftingReq1Name = "Unlocks at Logging Lv10"; }


        if (name.Equals("Wild Root Seeds")) { craftingReq1Name = "Unlocks at Gardening Lv1"; }
        if (name.Equals("Bag of Sand")) { craftingReq1Name = "Unlocks at Gardening Lv8"; }
        if (name.Equals("Bag of Clay")) { craftingReq1Name = "Unlocks at Gardening Lv8"; }
        if (name.Equals("Bag of Silt")) { craftingReq1Name = "Unlocks at Gardening Lv8"; }
        if (name.Equals("Rooted Seeds")) { craftingReq1Name = "Unlocks at Gardening Lv2"; }
        if (name.Equals("Leafy Seeds")) { craftingReq1Name = "Unlocks at Gardening Lv2"; }
        if (name.Equals("Kiln Blueprint")) { craftingReq1Name = "Unlocks at Gardening Lv9"; }
        if (name.Equals("Plump Seeds")) { craftingReq1Name = "Unlocks at Gardening Lv3"; }
        if (name.Equals("Fibrous Seeds")) { craftingReq1Name = "Unlocks at Gardening Lv3"; }
        if (name.Equals("Worm Composter Blueprint")) { craftingReq1Name = "Unlocks at Gardening Lv4"; }
        if (name.Equals("Iron Hoe")) { craftingReq1Name = "Unlocks at Gardening Lv5"; }
        if (name.Equals("Recycling Bin Blueprint")) { craftingReq1Name = "Unlocks at Gardening Lv7"; }
        if (name.Equals("Orichalcum Hoe")) { craftingReq1Name = "Unlocks at Gardening Lv10"; }
        if (name.Equals("Gourmet Processor Blueprint")) { craftingReq1Name = "Unlocks at Gardening Lv7"; }
        
        if (name.Equals("Sprinkler Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv1"; }
        if (name.Equals("Mythril Sprinkler Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv3"; }
        if (name.Equals("Iron Watering Can")) { craftingReq1Name = "Unlocks at Watering Can Lv5"; }
        if (name.Equals("Rainbow Sprinkler Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv7"; }
        if (name.Equals("Orichalcum Watering Can")) { craftingReq1Name = "Unlocks at Watering Can Lv10"; }

        if (name.Equals("Compost Bin Blueprint")) { craftingReq1Name = "Unlocks at Scythe Lv1"; }
        if (name.Equals("Seed Extractor Blueprint")) { craftingReq1Name = "Unlocks at Scythe Lv3"; }
        if (name.Equals("Iron Scythe")) { craftingReq1Name = "Unlocks at Scythe Lv5"; }
        if (name.Equals("Sewing Wheel Blueprint")) { craftingReq1Name = "Unlocks at Scythe Lv2"; }
        if (name.Equals("Carrot Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv7"; }
        if (name.Equals("Lettuce Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv7"; }
        if (name.Equals("Tomato Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv8"; }
        if (name.Equals("Bean Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv8"; }
        if (name.Equals("Rice Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv9"; }
        if (name.Equals("Wheat Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv9"; }
        if (name.Equals("Barley Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv9"; }
        if (name.Equals("Rye Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv9"; }
        if (name.Equals("Oats Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv9"; }
        if (name.Equals("Millet Seeds")) { craftingReq1Name = "Unlocks at Scythe Lv9"; }
        if (name.Equals("Orichalcum Scythe")) { craftingReq1Name = "Unlocks at Scythe Lv10"; }

        if (name.Equals("Compactor Blueprint")) { craftingReq1Name = "Unlocks at Fishing Lv1"; }
        if (name.Equals("Basic Fishing Bait")) { craftingReq1Name = "Unlocks at Fishing Lv2"; }
        if (name.Equals("Fish Trap Blueprint")) { craftingReq1Name = "Unlocks at Fishing Lv4"; }
        if (name.Equals("Good Fishing Bait")) { craftingReq1Name = "Unlocks at Fishing Lv3"; }
        if (name.Equals("Superior Fishing Bait")) { craftingReq1Name = "Unlocks at Fishing Lv6"; }

        if (name.Equals("Mayonizer Blueprint")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv1"; }
        if (name.Equals("Pet Treat")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv2"; }
        if (name.Equals("Butter Churn Blueprint")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv4"; }
        if (name.Equals("Tasty Pet Treat")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv3"; }
        if (name.Equals("Dairy Densifier Blueprint")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv5"; }
        if (name.Equals("Delicious Pet Treat")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv7"; }
        if (name.Equals("Yogurt Maker Blueprint")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv8"; }
        if (name.Equals("Gourmet Pet Treat")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv9"; }
        if (name.Equals("Icecream Maker Blueprint")) { craftingReq1Name = "Unlocks at Animal Husbandry Lv10"; }

        if (name.Equals("Underground Ladder Blueprint")) { craftingReq1Name = "Unlocks at Combat Lv7"; }

        if (name.Equals("Tiny Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv1"; }
        if (name.Equals("Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv2"; }
        if (name.Equals("Fast Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv2"; }
        if (name.Equals("Fireworks")) { craftingReq1Name = "Unlocks at Bomb Lv2"; }
        if (name.Equals("Magnetic Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv3"; }
        if (name.Equals("Dynamite")) { craftingReq1Name = "Unlocks at Bomb Lv3"; }
        if (name.Equals("Magic Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv4"; }
        if (name.Equals("Ice Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv4"; }
        if (name.Equals("Star Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv4"; }
        if (name.Equals("Soil Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv5"; }
        if (name.Equals("Cake Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv5"; }
        if (name.Equals("Egg Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv6"; }
        if (name.Equals("Enchanted Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv6"; }
        if (name.Equals("Sticky Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv7"; }
        if (name.Equals("Cherry Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv7"; }
        if (name.Equals("Toxic Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv8"; }
        if (name.Equals("Plastic Explosive")) { craftingReq1Name = "Unlocks at Bomb Lv8"; }
        if (name.Equals("Magnetic Dynamite")) { craftingReq1Name = "Unlocks at MBomb Lv9"; }
        if (name.Equals("Offtune Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv9"; }
        if (name.Equals("Spooky Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv9"; }
        if (name.Equals("Time Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv10"; }
        if (name.Equals("Menacing Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv10"; }
        if (name.Equals("Golden Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv10"; }
        if (name.Equals("Nuclear Bomb")) { craftingReq1Name = "Unlocks at Bomb Lv10"; }

        // The machine and scarecrow names below also state a Watering Can level, the same skill
        // named by the sprinkler group above.
        if (name.Equals("Male Scarecrow Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv1"; }
        if (name.Equals("Female Scarecrow Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv1"; }
        if (name.Equals("Juicer Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv9"; }
        if (name.Equals("Spooky Scarecrow Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv2"; }
        if (name.Equals("Canner Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv3"; }
        if (name.Equals("Melon Scarecrow Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv5"; }
        if (name.Equals("Mixer Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv1"; }
        if (name.Equals("Dehydrator Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv6"; }
        if (name.Equals("Vintage Male Scarecrow Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv4"; }
        if (name.Equals("Vintage Female Scarecrow Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv4"; }
        if (name.Equals("Distiller Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv7"; }
        if (name.Equals("Oil Extractor Blueprint")) { craftingReq1Name = "Unlocks at Watering Can Lv5"; }
        




        // Every amount was reset to 0 and nothing above sets one, so each of these tests is false
        // on this path and rows 1 to 3 end up hidden. The tests only change the outcome if amounts
        // are assigned before them.
        if (craftingReq1Amt > 0)
        {
            craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);
        }
        else
        {
            craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(false);
        }

        if (craftingReq2Amt > 0)
        {
            craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(true);
        }
        else
        {
            craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(false);
        }

        if (craftingReq3Amt > 0)
        {
            craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(true);
        }
        else
        {
            craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
        }

        // Child 4 is hidden unconditionally and is not touched again in this method.
        craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);

        // The texts go on children 0 to 2, one slot above their material rows. Child 0 gets the
        // unlock line, children 1 and 2 get the empty second and third names, and child 3 is
        // blanked directly. Each label passes its own TextMeshPro component to TRRef.T together
        // with the name.
        craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = TRRef.T(craftingReq1Name,craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), false, false, 0);
        craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = TRRef.T(craftingReq2Name,craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), false, false, 0);
        craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = TRRef.T(craftingReq3Name,craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>(), false, false, 0);
        craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";

        // Found and required amounts are both 0, and 0 >= 0 holds, so child 1 takes red and
        // children 2 and 3 take the (0, 200/255, 1, 1) colour; the black branches are not reached
        // here. Those rows are already hidden, so the colours only show if the rows are activated
        // later.
        if (amtMat1Found >= craftingReq1Amt)
        {
            craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = new Vector4(1, 0, 0, 1);
        }
        else
        {
            craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.black;
        }

        if (amtMat2Found >= craftingReq2Amt)
        {
            craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = new Vector4(0, 200 / 255f, 1, 1);
        }
        else
        {
            craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.black;
        }

        if (amtMat3Found >= craftingReq3Amt)
        {
            craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color = new Vector4(0, 200 / 255f, 1, 1);
        }
        else
        {
            craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color = Color.black;
        }
    }

    /// <summary>
    /// Name lists read by ReturnFuelAmtOfItem, where membership gives a fuel value: generic 1, poop
    /// 3, herbs 2, mushrooms 2. They must hold list instances before that method runs, because
    /// calling Contains on a null list throws a NullReferenceException.
    /// </summary>
    List<string> ListOf_Burnable_Generic;
    List<string> ListOf_Burnable_Poop;
    List<string> ListOf_Burnable_Herbs;
    List<string> ListOf_Burnable_Mushrooms;

    /// <summary>
    /// Counts how many units of name are held across all inventory slots and returns true when the
    /// total reaches reqAmt. It writes name and reqAmt into craftingReq1Name and craftingReq1Amt,
    /// so it changes state the crafting panel reads. Example: slots holding 5 and 3 "Log" with
    /// reqAmt 6 give amtMat1Found 8 and true. With no Log held it returns false, unless reqAmt is 0
    /// or less.
    /// </summary>
    public bool CheckIfYouHaveMaterials(string name, int reqAmt = 1)
    {
        youHaveMaterialToCraft = false;

        amtMat1Found = 0;
        amtMat1Used = 0;

        craftingReq1Name = name;
        craftingReq1Amt = reqAmt;

        // Slots with no child are empty and skipped. A filled slot's first child must have an
        // ItemData; otherwise GetComponent returns null and reading itemName throws.
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                string tempName = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().itemName;
             
                // "Stone" is a group name: any item in ListOf_StonesForCrafting counts toward it,
                // so different stone types add up into one total. Other names must match itemName
                // exactly.
                if (craftingReq1Name == "Stone")
                {
                    if (ListOf_StonesForCrafting.Contains(tempName)) { amtMat1Found += referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; }
                }
                else { if (craftingReq1Name == tempName) { amtMat1Found += referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; } }

                // The second and third totals are accumulated from whatever craftingReq2Name and
                // craftingReq3Name hold from earlier calls, using the same Stone rule.
                if (craftingReq2Name == "Stone")
                {
                    if (ListOf_StonesForCrafting.Contains(tempName)) { amtMat2Found += referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; }
                }
                else { if (craftingReq2Name == tempName) { amtMat2Found += referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; } }

                if (craftingReq3Name == "Stone")
                {
                    if (ListOf_StonesForCrafting.Contains(tempName)) { amtMat3Found += referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; }
                }
                else { if (craftingReq3Name == tempName) { amtMat3Found += referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; } }
            }
        }

        // Only the first material total decides the result.
        if (amtMat1Found >= craftingReq1Amt)
        {
            return true;
        }
        else { return false; }
    }

    /// <summary>
    /// Removes a single unit of the named item from the first slot, in child order, whose item name
    /// matches exactly, and refreshes that slot's count label. Nothing happens when no slot holds
    /// the item. Later slots with the same item are left alone, even if the first stack empties.
    /// </summary>
    public void ConsumeInventoryItem(string inventoryItemName)
    {
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                if (inventoryItemName == referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().itemName)
                {
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt -= 1;

                    // The label is rewritten from stackAmt and cleared when it reads "1", so a
                    // single item shows no number. For example, 2 becomes 1 and the label turns
                    // blank, while 5 becomes 4 and shows "4".
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();

                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text == "1") { referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = ""; }

                    // At 0 or below, the item object is destroyed, which empties the slot. Unity's
                    // Destroy takes effect at the end of the frame, so the child still exists for
                    // the rest of this frame. Both branches leave the loop after the first match.
                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt <= 0)
                    {
                        Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                        return;
                    }
                    else { break; }
                }
            }
        }
    }

    /// <summary>
    /// Tells the character animation to turn toward an object by comparing its x position with the
    /// player's. rotateTo is 1 when the target is to the left and 0 otherwise, so an equal x counts
    /// as not left and gives 0. doRotate is set in both branches.
    /// </summary>
    public void RotateTowardsObject(GameObject tempObj)
    {
        if (tempObj.transform.position.x < playerReference.transform.position.x)
        {
            charAnimationReference.doRotate = true;
            charAnimationReference.rotateTo = 1;
        }
        else
        {
            charAnimationReference.doRotate = true;
            charAnimationReference.rotateTo = 0;
        }
    }

    /// <summary>
    /// Applies the same rule as RotateTowardsObject but takes a world position directly. For
    /// example, a point at x 2 with the player at x 5 gives rotateTo 1.
    /// </summary>
    public void RotateTowardsObjectV3(Vector3 tempV3)
    {
        if (tempV3.x < playerReference.transform.position.x)
        {
            charAnimationReference.doRotate = true;
            charAnimationReference.rotateTo = 1;
        }
        else
        {
            charAnimationReference.doRotate = true;
            charAnimationReference.rotateTo = 0;
        }
    }




    /// <summary>
    /// Clamps a count into the range 1 to 99. Zero or negative values become 1, 150 becomes 99, and
    /// 42 is returned unchanged.
    /// </summary>
    public int LimitNumberTo99(int tempNumber)
    {
        if (tempNumber < 1)
        {
            return 1;
        }
        if (tempNumber > 99)
        {
            return 99;
        }
        return tempNumber;
    }

    /// <summary>
    /// Returns the fuel value of an item, or 0 when it cannot be burned. Checks run top to bottom
    /// and the first hit wins, so the exact-name log and lumber checks come before the substring
    /// checks. For example, "Log" gives 2, "Hardwood Lumber" gives 18, and any name containing
    /// "Sapling" gives 15.
    /// </summary>
    public int ReturnFuelAmtOfItem(string tItemName)
    {
        if (tItemName.Equals("Log")) { return 2; }
        // This uses Contains, not Equals, so any name that includes this text gives 1.
        if (tItemName.Contains("Arcade Ticket")) { return 1; }
        if (tItemName.Equals("Hardwood Log")) { return 4; }
        if (tItemName.Equals("Petrified Log")) { return 6; }
        if (tItemName.Equals("Lumber")) { return 10; }
        if (tItemName.Equals("Hardwood Lumber")) { return 18; }
        if (tItemName.Equals("Petrified Lumber")) { return 26; }
        if (tItemName.Contains("Sapling")) { return 15; }
        // Besides returning 3, an Earth Crystal starts the SetActiveZoneDelay coroutine on this
        // component, so asking for its fuel value has a side effect on every call.
        if (tItemName.Contains("Earth Crystal")) 
        {
            StartCoroutine(SetActiveZoneDelay(5, 500, 0.01f, false, "", true, true, false, 0, false, true, false));
            return 3; 
        }
        
        // The list checks run after the named cases, so a listed item whose name also matches a
        // check above takes that earlier value. An item in more than one list takes the value of
        // the first list it is in.
        if (ListOf_Burnable_Generic.Contains(tItemName)) { return 1; }
        if (ListOf_Burnable_Poop.Contains(tItemName)) { return 3; }
        if (ListOf_Burnable_SmallVegetables.Contains(tItemName)) { return 1; }
        if (ListOf_Burnable_MediumVegetables.Contains(tItemName)) { return 2; }
        if (ListOf_Burnable_LargeVegetables.Contains(tItemName)) { return 4; }
        if (ListOf_Burnable_Herbs.Contains(tItemName)) { return 2; }
        if (ListOf_Burnable_Mushrooms.Contains(tItemName)) { return 2; }

        return 0;
    }

    /// <summary>
    /// Coroutine that buys a card pack from the vending machine. It rolls a rarity prefix, plays
    /// three sounds at fixed delays, and adds the item about 2.65 seconds after starting (1 + 1 +
    /// 0.65). It must be started with StartCoroutine; calling it directly only creates the
    /// enumerator and runs nothing.
    /// </summary>
    public IEnumerator BuyFromVendingMachineCardPack(string itemName)
    {
        //handle vending machine rarity
        Debug.Log("BuyFromVendingMachineCardPack(string itemName): " + itemName);

        // Three separate rolls of Random.Range(0, 100), whose int form returns 0 to 99. Mega takes
        // 3 in 100. Otherwise Rare takes 6 in 100 of what is left, about 5.8 percent overall.
        // Uncommon then takes 16 in 100 of the rest, about 14.6 percent, and about 76.6 percent
        // stay unprefixed.
        if (Random.Range(0, 100) <= 2) { itemName = "Mega " + itemName; }
        else if (Random.Range(0, 100) <= 5) { itemName = "Rare " + itemName; }
        else if (Random.Range(0, 100) <= 15) { itemName = "Uncommon " + itemName; }

        float delayTime = 1f;
        referenceAudioScript.PlaySFX("Insert Coins Into Vending Machine", new Vector3(), 0.5f, 1);
        yield return new WaitForSeconds(delayTime);

        // The sound is chosen by searching the final name for the prefix text. All three prefixes
        // share the special sound, and an unprefixed pack gets the normal one.
        if(itemName.Contains("Mega"))
        { referenceAudioScript.PlaySFX("Special Pack From Vending Machine", new Vector3(), 0.5f, 1); }
        else if(itemName.Contains("Rare"))
        { referenceAudioScript.PlaySFX("Special Pack From Vending Machine", new Vector3(), 0.5f, 1); }
        else if (itemName.Contains("Uncommon"))
        { referenceAudioScript.PlaySFX("Special Pack From Vending Machine", new Vector3(), 0.5f, 1); }
        else { referenceAudioScript.PlaySFX("Normal Pack From Vending Machine", new Vector3(), 0.5f, 1); }
        
        yield return new WaitForSeconds(delayTime);

        referenceAudioScript.PlaySFX("Retrieve Item From Vending Machine", new Vector3(), 0.5f, 1);
        yield return new WaitForSeconds(delayTime * 0.65f);

        // The added item name includes any rarity prefix, for example "Rare " + itemName, and the
        // same text goes into the message.
        AddItemToInventory(itemName, 1, "Bought " + itemName);
    }

    /// <summary>
    /// Instantiates a pet prefab by name at the given coordinates under creaturesInSceneReference,
    /// sets its gender, randomizes its genetics and shows a pop-up announcing it. genderOption 0
    /// forces male, 1 forces female, and any other value rolls at random.
    /// </summary>
    public void SpawnPetFromVendingMachine(string name, float tempyX, float tempyY, float tempyZ, int genderOption = 0)
    {
        Vector3 petOrginalSpawnPosition = new Vector3(tempyX, tempyY, tempyZ);

        GameObject spawnedPet = Instantiate(Spawn.Load("Creatures/Pets/" + name) as GameObject, petOrginalSpawnPosition, Quaternion.identity, creaturesInSceneReference.transform);

        CreatureStats CS = spawnedPet.GetComponent<CreatureStats>();

        bool falseWonFemaleCalf = false;

        // In the random case, Random.Range(0, 100) <= 50 covers 51 of 100 values, so female is
        // slightly more likely than male. falseWonFemaleCalf records a female result for the calf
        // check at the end.
        if (genderOption == 0) { CS.gender = "Male"; }
        else if (genderOption == 1) { CS.gender = "Female"; falseWonFemaleCalf = true; }
        else if (Random.Range(0, 100) <= 50) { CS.gender = "Female"; falseWonFemaleCalf = true; }
        else { CS.gender = "Male"; }

        CreatureSpriteConstruction CSC = spawnedPet.GetComponentInChildren<CreatureSpriteConstruction>();

        // The CreatureSpriteConstruction is found among the spawned pet's children and used
        // without a null check, so the prefab must contain one. Genetics are randomized before the
        // visual genetics are generated.
        CSC.RandomizeGenetics(true, 0);
        CSC.GenerateAllVisualGenetics();

        // For example, name "Calf" with genderOption 1 gives the message "A Female Calf popped
        // out!".
        string innMessageNews = "A " + CS.gender + " " + name + " popped out!";
        addPopUpToList3(spawnedPet.transform.gameObject, "BoughtChicken", 1, true, innMessageNews, true, 215);

        // When petsReference already has any child, WonLivestockSendToBarnAndCoop is called on the
        // new creature's CreatureStats.
        if (petsReference.transform.childCount > 0)
        {
            CS.WonLivestockSendToBarnAndCoop();
        }

        // The cutscene starts only for a female whose name contains "Calf", whether the female
        // came from genderOption 1 or from the random roll. For example, "Calf" with genderOption
        // 0 starts nothing.
        if(name.Contains("Calf") && falseWonFemaleCalf)
        {
            StartCutscene_AfterAuctionKerrin_WizardsHouseVersion();
        }
    }
}
