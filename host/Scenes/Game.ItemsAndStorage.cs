/*
 * Builds the inventory side of the scene in code and stores every object it makes on the Inventory
 * it is given, where the game's Inventory code reads them later. ItemsAndStorage makes one canvas
 * holding the hotbar, the pointer holders, the shipping bin, fridge and six-tab storage panels,
 * the range buttons and the trash. It then calls Crafting, which adds its menu to the same canvas,
 * and Cooking, which makes a canvas of its own. Next it fills the Collectionist item lists,
 * directly and through HandedOut, and it ends with the item and slot prefabs. The small helpers
 * are shared by all of these: Slots lays out slot grids, Fill appends names without duplicates,
 * Sprites makes numbered sprite arrays, RangeButton makes the hidden proximity buttons and Recipe
 * makes one crafting entry.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The inventory's canvas: the 11 hotbar slots (the backpack's slots are made by the game from the slot prefab),
        /// the holder of the item on the pointer, and the shipping bin's, fridge's and storage shed's panels with their
        /// slots inside them (shown and clicked only while the panel is open); the item and slot prefabs that the game instantiates.
        /// </summary>
        static partial void ItemsAndStorage(Inventory inv)
        {
            // Crafting reuses this canvas through canvas.transform, so its menu and information
            // box sit beside the inventory's panels; only the cooking screen gets a separate
            // canvas.
            var canvas = Canvas("Inventory Canvas");
            var scalable = UI("Inventory", canvas.transform);
            // Both fields get the same object, so scaling the inventory and parenting things under
            // its parent act on one object; Backpack Start is also placed under it at the end.
            inv.referenceTo_ScalableInventory = scalable;
            inv.referenceTo_InventoryParent = scalable;
            // Slots puts the holder at (-300, -480) from the canvas middle and the 11 slots at
            // local x 0, 60, …, 600. The hotbar therefore runs from x -300 to x 300 in a single
            // row, because 11 slots fill exactly one row of 11.
            inv.referenceTo_InventorySlots = Slots(UI("Inventory Slots", canvas.transform), "Inventory Slot - Hotbar", 11, -300, -480);
            inv.referenceTo_PickedUpInventoryHolder = UI("Picked Up Item", canvas.transform);
            inv.InventoryItemHoldingGameObject = UI("Item Holding", canvas.transform);
            // The hovered item's information box, kept beside the pointer by its parent's rectangle.
            inv.informationText2 = UI("Information Text", UI("Information", canvas.transform).transform, typeof(TextMeshPro));

            // A panel gets its slots, and here its value label, before it is switched off, so they
            // are all built while it is active and hidden together with it.
            inv.ShippingBinInventoryRef = UI("Shipping Bin Inventory", canvas.transform);
            // With 33 slots, Slots makes three rows of 11. For example, i = 11 starts row two at
            // local (0, -60) and i = 22 starts row three at (0, -120). The whole grid is anchored
            // at (-930, 400).
            inv.ShippingBin_InventorySlotsRef = Slots(UI("Shipping Bin Slots", inv.ShippingBinInventoryRef.transform), "Inventory Slot - Shipping Bin", 33, -930, 400);
            // The total starts as the text "0", which is shown while the bin is empty.
            inv.ShippingBinTotalValueText = Label("Total Value", inv.ShippingBinInventoryRef.transform, "0");
            inv.ShippingBinInventoryRef.SetActive(false);

            inv.FridgeInventoryRef = UI("Fridge Inventory", canvas.transform);
            // The fridge has the same 33-slot, three-row grid as the shipping bin, but its holder
            // is at x -260 instead of -930, so the two grids do not overlap.
            inv.Fridge_InventorySlotsRef = Slots(UI("Fridge Slots", inv.FridgeInventoryRef.transform), "Inventory Slot - Fridge", 33, -260, 400);
            inv.FridgeInventoryRef.SetActive(false);

            inv.StorageBinInventoryRef = UI("Storage Bin Inventory", canvas.transform);
            // Each of the six tabs is a full 33-slot grid placed at the same spot, (300, 400) in
            // the storage panel, so the tabs cover one another and only an active tab can be seen.
            var tabs = new GameObject[6];
            for (int i = 0; i < 6; i++)
                tabs[i] = Slots(UI("Storage Bin Slots " + (i + 1), inv.StorageBinInventoryRef.transform), "Inventory Slot - Storage Bin", 33, 300, 400);
            // Index 0 of the array goes to the untabbed field and indexes 1 to 5 go to the Tab2 to
            // Tab6 fields, so a tab's field number is its array index plus one.
            inv.StorageBin_InventorySlotsRef = tabs[0];
            inv.StorageBin_InventorySlotsRef_Tab2 = tabs[1]; inv.StorageBin_InventorySlotsRef_Tab3 = tabs[2];
            inv.StorageBin_InventorySlotsRef_Tab4 = tabs[3]; inv.StorageBin_InventorySlotsRef_Tab5 = tabs[4];
            inv.StorageBin_InventorySlotsRef_Tab6 = tabs[5];
            // The loop starts at 1, so only the first tab's grid stays active and the other five
            // start hidden.
            for (int i = 1; i < 6; i++) tabs[i].SetActive(false);
            inv.StorageBin_TabButtonsRef = UI("Tab Buttons", inv.StorageBinInventoryRef.transform);
            for (int i = 0; i < 6; i++)
            {
                // The lambda captures this per-pass copy, so each button passes its own tab number
                // from 1 to 6. A lambda over i itself would share one variable and would see the
                // value 6 that is left after the loop.
                int tab = i + 1;
                // Storage tabs are numbered from 1 here, while the crafting menu's tab buttons
                // pass indexes starting at 0.
                UI("Tab " + tab, inv.StorageBin_TabButtonsRef.transform, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(() => inv.OpenStorageBinTab(tab));
            }
            // The panel is hidden last, after its grids and tab buttons exist, so all of them
            // start hidden with it.
            inv.StorageBinInventoryRef.SetActive(false);

            // The buttons shown while the player stands by a bin, shed or fridge.
            inv.InRangeOfShippingBinGUIRef = RangeButton(canvas.transform, "Open Shipping Bin", HoveringInformation.TextTypes.OpenShippingBin);
            // All three range buttons share the local place (0, -380) and start inactive. Each is
            // told apart only by the TextType of its HoveringInformation.
            inv.InRangeOfStorageBinGUIRef = RangeButton(canvas.transform, "Open Storage Bin", HoveringInformation.TextTypes.OpenStorageBin);
            inv.InRangeOfFridgeGUIRef = RangeButton(canvas.transform, "Open Fridge", HoveringInformation.TextTypes.OpenFridge);

            // The trash can beside the hotbar: the item on the pointer is thrown away.
            var trash = UI("Trash", canvas.transform, typeof(Image), typeof(Button));
            ((RectTransform)trash.transform).sizeDelta = new Vector2(50, 50);
            // The hotbar's last slot is at x 300 (holder -300 plus 600), so the 50-pixel trash
            // button at x 420 sits 120 pixels to its right on the same row, y -480.
            trash.transform.localPosition = new Vector3(420, -480, 0);
            // The listener is bound to the Inventory method itself, so a click calls
            // TrashPickedUpItem on the same inv that holds the pointer's item holder.
            trash.GetComponent<Button>().onClick.AddListener(inv.TrashPickedUpItem);

            // Crafting takes the inventory canvas's transform; Cooking takes only inv, because it
            // builds its own canvas.
            Crafting(inv, canvas.transform);
            Cooking(inv);

            // The player's animation state, which the scene saves as standing on the ground (no code sets it; the
            // inventory, bins and menus open only then).
            inv.playerReference.GetComponentInChildren<CharAnimation>(true).onGround = true;

            // The item lists that the scene holds and no code fills: the tools the game hands out, the
            // materials its crafting recipes ask for (the item art and dictionary are made from these lists).
            Fill(inv.Collectionist_ListOf_Tools, "Pickaxe", "Axe", "Hoe", "Scythe", "Watering Can", "Fishing Rod", "Brush", "Milker", "Magnifying Glass", "Torch",
                "Iron Pickaxe", "Iron Axe", "Iron Hoe", "Iron Scythe", "Iron Watering Can", "Orichalcum Pickaxe", "Orichalcum Axe", "Orichalcum Hoe", "Orichalcum Scythe", "Orichalcum Watering Can");
            // Fill skips any name already in the list. These calls and HandedOut's later calls on
            // the same lists therefore never add a name twice, and each name keeps the position of
            // its first appearance.
            Fill(inv.Collectionist_ListOf_MiscGather, "Plant Fibre", "Log", "Lumber", "Hardwood Log", "Hardwood Lumber");
            Fill(inv.Collectionist_ListOf_Mining, "Stone", "Coal", "Sandstone", "Pumice", "Quartz", "Garnet", "Opal", "Emerald", "Diamond");
            Fill(inv.Collectionist_ListOf_RefinedMining, "Copper Ingot", "Iron Ingot", "Gold Ingot", "Platinum Ingot", "Mythril Ingot", "Blocks");
            // The blueprints that the crafting menu's machine recipes make and the skill rules unlock, as the game lists them.
            Fill(inv.Collectionist_ListOf_Blueprints, "Furnace Blueprint", "Tumbler Blueprint", "Storm Spike Blueprint", "Crystallizer Blueprint", "Saw Blueprint",
                "Mushroom Bag Blueprint", "Aging Barrel Blueprint", "Bee Colony Blueprint", "Honey Centrifuge Blueprint", "Worm Composter Blueprint", "Sprinkler Blueprint",
                "Mythril Sprinkler Blueprint", "Rainbow Sprinkler Blueprint", "Compost Bin Blueprint", "Seed Extractor Blueprint", "Sewing Wheel Blueprint", "Compactor Blueprint",
                "Fish Trap Blueprint", "Mayonizer Blueprint", "Butter Churn Blueprint", "Dairy Densifier Blueprint", "Yogurt Maker Blueprint", "Icecream Maker Blueprint",
                "Underground Ladder Blueprint", "Male Scarecrow Blueprint", "Female Scarecrow Blueprint", "Spooky Scarecrow Blueprint", "Gourmet Processor Blueprint",
                "Melon Scarecrow Blueprint", "Vintage Male Scarecrow Blueprint", "Vintage Female Scarecrow Blueprint");
            // What the Spring Salad asks for besides lettuce and tomato: a beet and any fruit (the fruits that the cooking pot takes as such).
            Fill(inv.Collectionist_ListOf_MiscFood, "Beet");
            // The collection list and the cooking fruit list are separate lists, so "Apple" is
            // added to each of them.
            Fill(inv.Collectionist_ListOf_FruitAndBerries, "Apple");
            Fill(inv.Cooking_ListOf_Fruit, "Apple");
            // What a new game puts in the fridge and the storage shed.
            Fill(inv.Collectionist_ListOf_MiscFood, "Soda", "Slime Soda");
            // Fill appends to whatever the list already holds. MiscFood, for example, gets "Beet"
            // first and then "Soda" and "Slime Soda" after it.
            Fill(inv.Collectionist_ListOf_AnimalRelated, "Dog Food", "Pet Treat");
            Fill(inv.Collectionist_ListOf_CardPacks, "Quest Card Pack");
            Fill(inv.Collectionist_ListOf_SoilRelated, "Quality Vermicompost", "Bag of Sand", "Bag of Clay", "Bag of Silt");
            Fill(inv.Collectionist_ListOf_Bombs, "Spooky Bomb", "Ice Bomb", "Nuclear Bomb");
            // HandedOut runs after the names above, so within each shared list its names come
            // after these.
            HandedOut(inv);

            // Prefabs: kept under an inactive holder; a copy made at the root is active as a prefab's copy is.
            var prefabs = new GameObject("Inventory Prefabs");
            // The holder is switched off before anything is made under it, so the prefab objects
            // never show or take input in the scene. Copies instantiated at the root come out
            // active.
            prefabs.SetActive(false);
            // The item prefab carries its own Canvas and an ItemData. The children made below keep
            // a fixed order: Stack Amount at 0, Bar Back at 1, Bar at 2 and Stack Count at 3.
            var item = UI("Inventory Item", prefabs.transform, typeof(Image), typeof(Canvas), typeof(ItemData));
            // The TextMeshProUGUI count gets its own nested Canvas.
            UI("Stack Amount", item.transform, typeof(Canvas), typeof(TextMeshProUGUI));
            UI("Bar Back", item.transform, typeof(Image));
            // Bar is made after Bar Back, so with the usual sibling drawing order it is drawn over
            // its back.
            UI("Bar", item.transform, typeof(Image));
            // The stack's count that the slingshot's shot writes as it takes a stone (ConsumeInventoryItem).
            UI("Stack Count", item.transform, typeof(MeshRenderer), typeof(TextMeshPro));
            // An item lets the pointer through to its slot, which takes the clicks.
            foreach (var g in item.GetComponentsInChildren<Graphic>(true)) g.raycastTarget = false;
            // The prefab is stored only after every Graphic under it has had raycastTarget turned
            // off, so every copy the game makes carries that setting.
            inv.inventoryItem = item;
            // The backpack slot prefab has the same Image and InventorySlot as the fixed slots,
            // but unlike Slots this does not size or place it.
            inv.referenceTo_InstantiatableInventoryBackpackSlot = UI("Inventory Slot", prefabs.transform, typeof(Image), typeof(InventorySlot));
            // The backpack's starting reference goes under the scalable inventory object rather
            // than under the canvas, so it follows that object's scale and place.
            inv.BackpackInventorySlotStartingPositionReference = UI("Backpack Start", scalable.transform);
            // Four backgrounds are made, named "Backpack Level 0" to "Backpack Level 3".
            inv.BackpackBG_ForUpgrades_Sprites = Sprites("Backpack Level", 4);
        }

        /// <summary>
        /// The crafting menu: its three recipe pages (mining, scythe, tilling; the tilling page holds the seed
        /// recipes) and their tab buttons, the scroller, the selected recipe's panel (its picture, three materials with their counts, and
        /// the craft button as child 7), its close button and the materials' information box. The Inventory object's first child is
        /// the one the material count reads. The crafting station that opens it.
        /// </summary>
        static void Crafting(Inventory inv, Transform canvas)
        {
            // It is parented to the Inventory object's own transform, not to a canvas, and it is
            // made before anything else in this method.
            new GameObject("Crafting Reference").transform.SetParent(inv.transform, false);
            var menu = UI("Crafting Menu", canvas);
            inv.craftingMenuReference = menu;
            // Each page is one object assigned to two fields through the chained assignment, so
            // both names always refer to the same page.
            inv.MiningRecipesPage_Reference = inv.CraftingPage1Ref = UI("Mining Recipes", menu.transform);
            inv.ScytheRecipesPage_Reference = inv.CraftingPage2Ref = UI("Scythe Recipes", menu.transform);
            inv.TillingRecipesPage_Reference = inv.CraftingPage3Ref = UI("Tilling Recipes", menu.transform);
            // The five seed recipes all go under the tilling page. Recipe returns each entry so
            // that it can also be stored in its own field.
            inv.WildRootSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Wild Root Seeds");
            inv.RootedSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Rooted Seeds");
            inv.LeafySeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Leafy Seeds");
            inv.PlumpSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Plump Seeds");
            inv.FibrousSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Fibrous Seeds");
            var tabs = new[] { "Mining Tab", "Scythe Tab", "Tilling Tab" };
            // The crafting tabs pass 0 for mining, 1 for scythe and 2 for tilling, following the
            // order of the names array.
            for (int i = 0; i < tabs.Length; i++)
            {
                // The per-pass copy gives each lambda its own index; capturing i would leave all
                // three buttons with 3.
                int tab = i;
                UI(tabs[i], menu.transform, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(() => inv.ClickedOnCraftingMenuTab(tab));
            }

            // The scrollbar, its Image and its CustomScroll share one object, and the handle is
            // made as its child.
            var scroller = UI("Crafting Scrollbar", menu.transform, typeof(Image), typeof(Scrollbar), typeof(CustomScroll));
            UI("Handle", scroller.transform, typeof(Image));
            // CustomScroll is pointed at the Scrollbar on its own object.
            scroller.GetComponent<CustomScroll>().ScrollbarRef = scroller.GetComponent<Scrollbar>();
            inv.CraftingVerticalScrollbarRef = scroller;
            // The ScrollRect is a separate object, and nothing here connects it to the scrollbar
            // above.
            inv.CraftingScrollRectRef = UI("Crafting Scroll", menu.transform, typeof(ScrollRect)).GetComponent<ScrollRect>();

            // Child order in the selected panel: Picture 0, then Material 1 at 1 with its count at
            // 2, Material 2 at 3 with its count at 4, Material 3 at 5 with its count at 6, and
            // Craft at 7, which is the index the summary gives for the craft button.
            var selected = UI("Selected Recipe", menu.transform);
            inv.HighlightedCraftingObjectRef = selected;
            UI("Picture", selected.transform, typeof(Image));
            // Runs for i = 1, 2, 3, making each material image directly before its count, which is
            // how the pairs land at indexes 1–2, 3–4 and 5–6.
            for (int i = 1; i <= 3; i++)
            {
                UI("Material " + i, selected.transform, typeof(Image));
                UI("Material " + i + " Count", selected.transform, typeof(TextMeshPro));
            }
            // Added after the loop, so Craft is child 7.
            var craft = UI("Craft", selected.transform, typeof(Image)).AddComponent<CraftingOnHover>();
            // Craft gets one sprite, named "Craft 0".
            craft.sprites = Sprites("Craft", 1);
            // The same CraftingOnHover type marks the craft button and the recipe entries; these
            // two flags set it apart as the craft button and not a selectable recipe.
            craft.isCraftingButton = true;
            craft.isCraftingSelectionButton = false;

            // The menu's close button at its top right (it takes a press within 24 pixels of its place).
            UI("Close", menu.transform, typeof(Image)).AddComponent<CloseCraftingMenuButton>().transform.localPosition = new Vector3(440, 440, 0);

            // The information box goes on the canvas and not under the menu, so hiding the menu at
            // the end of this method does not hide it.
            var info = UI("Crafting Information", canvas);
            inv.craftingInformationTextReference = info;
            // Where the game keeps it (and the pet's hover texts) while nothing is hovered: off the screen.
            inv.offscreenPos = new Vector2(0, -2000);
            for (int i = 0; i < 5; i++) UI("Line " + i, info.transform, typeof(TextMeshPro));
            // The menu is hidden after its pages, tabs, scroller, panel and close button exist, so
            // all of them start hidden.
            menu.SetActive(false);

            // The crafting station on the farm, south-west of the spawn: its click opens the crafting menu.
            Repairable("Crafting Station", inv.ZoneReferences[0].transform, new Vector3(74.5f, 10.75f, 30f), RepairThis.Types.Default);
        }

        /// <summary>The pots in the order of the stove's pot array (UpdateCookingPot).</summary>
        static readonly string[] Pots = { "Cooking Pot", "Frying Pan", "Pressure Cooker", "Wok", "Sauce Pot", "Bain Marie", "Crystal Frying Pan", "Stove Top Oven", "Fusion Cooker" };

        /// <summary>
        /// The stove's cooking screen (opened by the home's Kitchen Stove): the pot slot, the pots (each with its water, child
        /// 0, steam, child 1, and bottom), the water tap, the heat and the drain buttons with their indicators, the zone that takes
        /// the ingredient on the pointer, the holder of what is in the pot, the water's manager, the recipe book's button;
        /// the recipe book's table of contents; the ingredient's prefab.
        /// </summary>
        static void Cooking(Inventory inv)
        {
            // A canvas separate from the inventory's holds the cooking screen, the pot slot and
            // the recipe book.
            var canvas = Canvas("Cooking Canvas");
            var gui = UI("Cooking", canvas.transform);
            inv.referenceToCookingSystemGUI = gui;
            // The drop zone is 400 by 400 pixels.
            var drop = UI("Drop Zone", gui.transform, typeof(Image), typeof(DropCookingItemZone));
            ((RectTransform)drop.transform).sizeDelta = new Vector2(400, 400);
            // Ingredients is the holder for what goes into the pot and stays empty here.
            inv.referenceToCookingIngredients = UI("Ingredients", gui.transform);

            var pots = UI("Pots", gui.transform);
            // The array's length comes from Pots, so index i holds the pot named Pots[i], in the
            // stove's order.
            inv.referenceTo_ArrayOfCookingPots = new GameObject[Pots.Length];
            for (int i = 0; i < Pots.Length; i++)
            {
                // Each pot is stored in the array as it is made, so the array and the Pots names
                // line up.
                var pot = inv.referenceTo_ArrayOfCookingPots[i] = UI(Pots[i], pots.transform);
                // Water must be child 0, because the lines after the loop read the water's parts
                // through GetChild(0).
                UI("Water", pot.transform, typeof(MeshRenderer), typeof(Water2DTool.Water2D_Tool), typeof(Water2DTool.Water2D_Simulation), typeof(Torvatra.WelroRex.CookingWater_Data));
                // Steam must be child 1, and the manager's steam is read through GetChild(1).
                UI("Steam", pot.transform, typeof(ParticleSystem), typeof(ParticleSystemRenderer));
                // Its bottom, under where the ingredients drop in (the ortho camera's view), which holds them.
                var bottom = UI("Bottom", pot.transform, typeof(BoxCollider2D));
                // The position is set in world space and is the same for all nine pots, so every
                // bottom sits at (0, -2.5, -43) whatever its pot's place.
                bottom.transform.position = new Vector3(0, -2.5f, -43f);
                // The collider is 8 units wide and 1 unit tall.
                bottom.GetComponent<BoxCollider2D>().size = new Vector2(8f, 1f);
                // Every pot starts hidden, including the first.
                pot.SetActive(false);
            }
            // The manager below is wired to the first pot in Pots, the Cooking Pot, and only to
            // it.
            var water = inv.referenceTo_ArrayOfCookingPots[0].transform;
            inv.referenceToCookingPotWater = water.GetChild(0).gameObject;
            // The AudioSource is added in the same UI call, so the manager's GetComponent below
            // finds it on its own object.
            var manager = UI("Cooking Water", gui.transform, typeof(AudioSource)).AddComponent<Torvatra.WelroRex.CookingWater_Manager>();
            manager.referenceTo_waterLine = UI("Water Line", manager.transform);
            manager.simulation = water.GetChild(0).GetComponent<Water2DTool.Water2D_Simulation>();
            manager.waterMeshRendeer = water.GetChild(0).GetComponent<MeshRenderer>();
            // The water line is made as the manager's child, while the simulation, renderer and
            // data come from the Cooking Pot's child 0.
            manager.waterData = water.GetChild(0).GetComponent<Torvatra.WelroRex.CookingWater_Data>();
            manager.waterSteam = water.GetChild(1).GetComponent<ParticleSystem>();
            // Boiling and sizzling both use the single AudioSource on the manager's object.
            manager.boilWater_AudioSource = manager.sizzlingOil_AudioSource = manager.GetComponent<AudioSource>();
            // Art makes one Material named after "Pot", and the first element of that array is
            // used.
            manager.potMaterial = Art<Material>("Pot", 1)[0];
            inv.referenceTo_CookingWaterManager = manager;

            // The buttons beside the pot, left of the screen's middle.
            GameObject Button(string name, float y, UnityEngine.Events.UnityAction click)
            {
                // Each button is 60 by 60 at x -400. The callers space them 100 apart in y, from
                // 200 for the Water Tap down to -100 for the Recipe Book, so a 40-pixel gap is
                // left between neighbours.
                var button = UI(name, gui.transform, typeof(Image), typeof(Button), typeof(SpriteRenderer));
                ((RectTransform)button.transform).sizeDelta = new Vector2(60, 60);
                button.transform.localPosition = new Vector3(-400, y, 0);
                // The click action is passed in by the caller, so each button calls a different
                // Inventory method.
                button.GetComponent<Button>().onClick.AddListener(click);
                return button;
            }
            inv.referenceToCookingWaterTap = Button("Water Tap", 200, inv.TurnCookingWaterTapOnOff);
            inv.referenceToCookingButton = Button("Heat", 100, inv.TurnCookingOnOff);
            // The drain and recipe-book buttons are not stored; only the tap and heat buttons get
            // Inventory fields.
            Button("Drain", 0, inv.ClickedOnCookingDrain);
            Button("Recipe Book", -100, inv.OpenCloseRecipeBookOnOff);
            inv.referenceTo_WaterTapIndicator = UI("Water Tap Indicator", gui.transform, typeof(SpriteRenderer));
            inv.referenceTo_PowerIndicator = UI("Power Indicator", gui.transform, typeof(SpriteRenderer));
            // The tap and the heat button get four sprites each, numbered 0 to 3.
            inv.CookingWaterTapSprites = Sprites("Water Tap", 4);
            inv.cookingButtonSprites = Sprites("Heat", 4);
            // The cooking GUI is hidden after all its buttons and indicators are built.
            gui.SetActive(false);

            // The pot's slot, right of the pot.
            inv.referenceTo_ScalingCanvasCookingPotSlot = UI("Cooking Pot Slot", canvas.transform);
            // The slot is flagged as the pot slot, which sets it apart from the plain
            // InventorySlot grids.
            var slot = UI("Slot", inv.referenceTo_ScalingCanvasCookingPotSlot.transform, typeof(Image), typeof(InventorySlot));
            slot.GetComponent<InventorySlot>().isCookingPotSlot = true;
            ((RectTransform)slot.transform).sizeDelta = new Vector2(50, 50);
            // The slot is 50 by 50 at (400, 200), on the opposite side from the buttons at x -400.
            slot.transform.localPosition = new Vector3(400, 200, 0);
            // The slot's holder starts hidden.
            inv.referenceTo_ScalingCanvasCookingPotSlot.SetActive(false);

            // The recipe book: its table of contents (tab 0, the entries under its child 0/0/1), the recipe's page (tab 1).
            inv.referenceToRecipeBookGUI = UI("Recipe Book", canvas.transform);
            // Tabs holds Contents as child 0 and Recipe as child 1. The hierarchy goes Contents,
            // then Scroll at child 0, then View at child 0, and inside View come Header at 0 and
            // Entries at 1, which is the 0/0/1 path from Contents.
            inv.RecipeBook_TabsRef = UI("Tabs", inv.referenceToRecipeBookGUI.transform);
            var view = UI("View", UI("Scroll", UI("Contents", inv.RecipeBook_TabsRef.transform).transform).transform);
            UI("Header", view.transform);
            UI("Entries", view.transform);
            // The recipe page starts hidden, so the book opens showing only the contents.
            UI("Recipe", inv.RecipeBook_TabsRef.transform).SetActive(false);
            // The entry is built with a null parent inside BuildAsset, so it is not placed under
            // any canvas object made here.
            inv.RecipeItemInCookbookTOCPrefab = UnityEngine.StandIn.Engine.BuildAsset(() => UI("Recipe Entry", null, typeof(Image), typeof(ItemData), typeof(RecipeBookHover)));
            // The flag is set on the stored prefab, so the copies made from it carry it.
            inv.RecipeItemInCookbookTOCPrefab.GetComponent<RecipeBookHover>().isRecipeLink = true;
            // The book is hidden after all its parts exist.
            inv.referenceToRecipeBookGUI.SetActive(false);

            // What is dropped into the pot: an item with its body, which the pointer can drag.
            inv.cookingIngredientPrefab = UnityEngine.StandIn.Engine.BuildAsset(() => UI("Cooking Ingredient", null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Rigidbody2D),
                typeof(ItemData), typeof(Torvatra.WelroRex.MoveObjects), typeof(Torvatra.WelroRex.CookingIngredientData)));
        }

        /// <summary>
        /// Every item that the game's code hands out, each in the list of its kind: what AddItemToInventory and the drops name,
        /// what the fixtures make (refining, artisan machines, composters), the rewards, prizes, drops and gifts of the
        /// Return...ItemName/Drop/Reward lists (mining, stumps, enemies, birthdays, racing, crane, auction), the recipes'
        /// ingredients and the gifts that NPCStats.TalkToNPC takes (the chocolates, Engagement Ring, Soft Plush Bunny).
        /// The fish, the dishes and the interior blueprints have theirs elsewhere.
        /// </summary>
        static void HandedOut(Inventory inv)
        {
            // Each group is written as one string joined with '|' and split back into names, so no
            // name may contain a '|'. Long groups are joined with + before the split.
            Fill(inv.Collectionist_ListOf_Tools, ("Hand Lantern|Slingshot|Tapping Bucket|Throwing Ball").Split('|'));
            // Fill keeps this order and drops any name the list already holds from earlier calls.
            Fill(inv.Collectionist_ListOf_Mining, ("Aderlium Ore|Aerinite|Agate|Amazonite|Amber|Amethyst|Ametrine|Ammonite Fossil|Ancient Arrowhead|Ancient Cluster|Angelite|Apatite|Aquamarine|" +
                "Aurora Moonstone|Azurite|Basalt|Bismuth|Black Mountain Stone|Boulder Opal|Bronzite|Cachemirine|Calcite|Carnelian|Citrine|Cluster|Copper Ore|" +
                "Coral Cluster|Dark Gray Stone|Dark Ocean Stone|Dark Red Mountain Stone|Dolomite|Earth Crystal|Fire Crystal|Fish Fossil|Fluorapatite|Fluorite|" +
                "Forest Stone|Geminite|Geode|Gniess|Gold Ore|Granite|Graphite|Gravel|Gray Stone|Gunpowder|Heliodor|Hematite|Ice Cluster|Ice Crystal|Iron Ore|Jade|" +
                "Jasper|Kyanite|Lapis Lazuli|Larimar|Light Crystal|Light Gray Stone|Limestone|Luniro|Magic Dust|Magma Cluster|Magma Stone|Magnet|Magnetic Ore|Malachite|" +
                "Marble|Megalodon Tooth|Meteorite|Moldavite|Molten Mountain Stone|Moonstone|Morganite|Mythril Ore|Obsidian|Ocean Stone|Olivine|Onyx|Orichalcum Ore|" +
                "Pale Granite|Peridot|Platinum Ore|Pyrite|Rainbow Ammonite Fossil|Rare Cluster|Rare Rock Candy|Raw Agate|Raw Amber|Raw Amethyst|Raw Aquamarine|" +
                "Raw Aurora Moonstone|Raw Bismuth|Raw Citrine|Raw Diamond|Raw Emerald|Raw Fluorite|Raw Garnet|Raw Heliodor|Raw Hematite|Raw Jade|Raw Jasper|" +
                "Raw Lapis Lazuli|Raw Malachite|Raw Moonstone|Raw Obsidian|Raw Onyx|Raw Opal|Raw Peridot|Raw Quartz|Raw Ruby|Raw Sapphire|Raw Sphene|Raw Spinel|" +
                "Raw Sunstone|Raw Tiger Eye|Raw Topaz|Raw Turquoise|Raw Violet Opal|Raw Zebrastone|Raw Zircon|Red Mountain Stone|Retro Cluster|Retro Rock Candy|" +
                "Rock Candy|Rock Salt|Ruby|Sapphire|Shark Jaw Fossil|Siberite|Silver Ore|Simbirsite|Smoky Quartz|Soapstone|Sphene|Spinel|Sugarstone|Sunstone|Tashmarine|" +
                "Teal Fluorite|Tiger Eye|Topaz|Turquoise|Uncommon Cluster|Violet Fluorite|Violet Opal|Water Crystal|White Stone|Wind Crystal|Zebrastone|Zircon").Split('|'));
            Fill(inv.Collectionist_ListOf_RefinedMining, ("Aderlium Ingot|Junk Ingot|Orichalcum Ingot|Petrified Lumber|Silver Ingot").Split('|'));
            Fill(inv.Collectionist_ListOf_Bombs, ("Bomb|Cake Bomb|Cherry Bomb|Dynamite|Egg Bomb|Enchanted Bomb|Fast Bomb|Fireworks|Golden Bomb|Magic Bomb|Magnetic Bomb|Magnetic Dynamite|Menacing Bomb|" +
                "Offtune Bomb|Plastic Explosive|Soil Bomb|Star Bomb|Sticky Bomb|Time Bomb|Tiny Bomb|Toxic Bomb").Split('|'));
            Fill(inv.Collectionist_ListOf_MiscGather, ("Bat Wing|Bone|Bug Root|Ember Root|Giant Root|Jewelweed|Magic Root|Petrified Sap|Plant Material|Slime|Spongy Material|Water Bug|Water Bulb|Wise Root").Split('|'));
            Fill(inv.Collectionist_ListOf_Trees, ("Acai Tree Sapling|Apple Tree Sapling|Apricot Tree Sapling|Ash Tree Sapling|Aspen Tree Sapling|Avocado Tree Sapling|Banana Tree Sapling|" +
                "Birch Tree Sapling|Black Olive Tree Sapling|Blackberry Bush Sapling|Blackcurrant Bush Sapling|Blood Orange Tree Sapling|Blueberry Bush Sapling|" +
                "Buckthorn Tree Sapling|Buddhas Hand Tree Sapling|Buffaloberry Bush Sapling|Bush Sapling A|Bush Sapling B|Bush Sapling C|Bush Sapling D|Bush Sapling E|" +
                "Bush Sapling F|Bush Sapling G|Bush Sapling H|Cedar Tree Sapling|Cherimoya Tree Sapling|Cherry Tree Sapling|Chokecherry Tree Sapling|" +
                "Cloudberry Bush Sapling|Cocoa Tree Sapling|Coconut Tree Sapling|Crab Apple Tree Sapling|Cranberry Bush Sapling|Date Tree Sapling|Dogwood Tree Sapling|" +
                "Dragon Fruit Tree Sapling|Durian Tree Sapling|Elderberry Bush Sapling|Elm Tree Sapling|Fig Tree Sapling|Fir Tree Sapling|Fuji Apple Tree Sapling|" +
                "Goji Tree Sapling|Golden Delicious Apple Tree Sapling|Gooseberry Bush Sapling|Granny Smith Apple Tree Sapling|Grapefruit Tree Sapling|" +
                "Green Grape Vine Tree Sapling|Green Olive Tree Sapling|Guava Tree Sapling|Haskap Berry Bush Sapling|Hemlock Tree Sapling|Holly Tree Sapling|" +
                "Huckleberry Bush Sapling|Jackfruit Tree Sapling|Kiwi Tree Sapling|Larch Tree Sapling|Lemon Tree Sapling|Lime Tree Sapling|Lychee Tree Sapling|" +
                "Mandarin Orange Tree Sapling|Mango Tree Sapling|Maple Tree Sapling|Mulberry Tree Sapling|Nectarine Tree Sapling|Oak Tree Sapling|Orange Tree Sapling|" +
                "Palm Tree Sapling|Papaya Tree Sapling|Passionfruit Bush Sapling|Peach Tree Sapling|Pear Tree Sapling|Persimmon Tree Sapling|Pine Tree Sapling|" +
                "Pineapple Tree Sapling|Plum Tree Sapling|Pomegranite Tree Sapling|Poplar Tree Sapling|Purple Grape Vine Tree Sapling|Rambutan Tree Sapling|" +
                "Raspberry Bush Sapling|Red Grape Vine Tree Sapling|Redcurrant Bush Sapling|Redwood Tree Sapling|Salmonberry Bush Sapling|Saskatoon Berry Tree Sapling|" +
                "Sea Buckthorn Bush Sapling|Sequoia Tree Sapling|Spruce Tree Sapling|Starapple Tree Sapling|Starfruit Tree Sapling|Sugarapple Tree Sapling|" +
                "Tamarind Tree Sapling|Walnut Tree Sapling|Willow Tree Sapling|Yew Tree Sapling").Split('|'));
            Fill(inv.Collectionist_ListOf_Nuts, ("Dudu Nut|Eho Nut|Gubu Nut|Jub Nut|Kiki Nut|Lala Nut|Lusi Nut|Mipta Nut|Pae Nut|Pira Nut|Puta Nut|Rahr Nut|Tula Nut|Yumi Nut").Split('|'));
            Fill(inv.Collectionist_ListOf_FruitAndBerries, ("Acai Berries|Avocado|Bananas|Black Olives|Blackberry|Blackcurrant|Blood Orange|Blueberry|Buddhas Hand|Buffaloberries|Cherimoya|Cherries|Chokecherries|" +
                "Cloudberries|Cocoa Beans|Coconut|Crab Apple|Cranberries|Date|Dragon Fruit|Durian|Elderberry|Fig|Fuji Apple|Goji Berries|Golden Delicious Apple|" +
                "Gooseberries|Granny Smith Apple|Grapefruit|Green Grapes|Green Olives|Guava|Haskap Berries|Huckleberries|Jackfruit|Lemon|Lime|Lychee|Mandarin Orange|" +
                "Mulberry|Nectarine|Papaya|Passionfruit|Pear|Persimmon|Pineapple|Plum|Pomegranite|Purple Grapes|Rambutan|Red Grapes|Redcurrant|Salmonberry|" +
                "Saskatoon Berries|Sea Buckthorn|Starapple|Starfruit|Sugarapple|Tamarind").Split('|'));
            // Vegetables, mushrooms, wild herbs, fishing bait and cooking containers are reached
            // through Return_ methods, and Fill adds to the list object that each call returns.
            Fill(inv.Return_Collectionist_ListOf_Vegetables(), ("Artichoke|Barley|Bean|Bell Pepper|Bok Choy|Cantaloupe|Celery|Cherry Tomato|Cucumber|Dinosaur Kale|Garlic|Gourd|Herb|Honeydew Melon|Hops|Icy Root|" +
                "Jalapeno Pepper|Kohlrabi|Large Artichoke|Large Asparagus|Large Barley|Large Bean|Large Beet|Large Bell Pepper|Large Bok Choy|Large Broccoli|" +
                "Large Cabbage|Large Cantaloupe|Large Carrot|Large Cauliflower|Large Celery|Large Cherry Tomato|Large Chili Pepper|Large Corn|Large Cucumber|" +
                "Large Dinosaur Kale|Large Eggplant|Large Garlic|Large Ginger|Large Gourd|Large Herb|Large Honeydew Melon|Large Hops|Large Icy Root|" +
                "Large Jalapeno Pepper|Large Kale|Large Kohlrabi|Large Lettuce|Large Millet|Large Oats|Large Onion|Large Pea|Large Potato|Large Pumpkin|Large Radish|" +
                "Large Rhubarb|Large Rice|Large Rye|Large Spinach|Large Squash|Large Strawberry|Large Sunflower|Large Sweet Potato|Large Tomato|Large Turnip|" +
                "Large Watermelon|Large Wheat|Large Wild Root|Large Zucchini|Millet|Oats|Pea|Pumpkin|Radish|Rhubarb|Rice|Rye|Small Artichoke|Small Asparagus|" +
                "Small Barley|Small Bean|Small Beet|Small Bell Pepper|Small Bok Choy|Small Broccoli|Small Cabbage|Small Cantaloupe|Small Carrot|Small Cauliflower|" +
                "Small Celery|Small Cherry Tomato|Small Chili Pepper|Small Corn|Small Cucumber|Small Dinosaur Kale|Small Eggplant|Small Garlic|Small Ginger|Small Gourd|" +
                "Small Herb|Small Honeydew Melon|Small Hops|Small Icy Root|Small Jalapeno Pepper|Small Kale|Small Kohlrabi|Small Lettuce|Small Millet|Small Oats|" +
                "Small Onion|Small Pea|Small Potato|Small Pumpkin|Small Radish|Small Rhubarb|Small Rice|Small Rye|Small Spinach|Small Squash|Small Strawberry|" +
                "Small Sunflower|Small Sweet Potato|Small Tomato|Small Turnip|Small Watermelon|Small Wheat|Small Wild Root|Small Zucchini|Spinach|Squash|Sweet Potato|" +
                "Watermelon|Wheat|Wild Root").Split('|'));
            Fill(inv.Return_Collectionist_ListOf_Mushrooms(), ("Agaric Mushroom|Aglow Mushroom|Amethyst Deciever Mushroom|Bleeding Tooth Mushroom|Bluecap Mushroom|Brain Mushroom|Chanterelle Mushroom|" +
                "Clamshell Mushroom|Common Mushroom|Devil Cigar Mushroom|Dog Stinkhorn Mushroom|Enoki Mushroom|False Morel Mushroom|Fly Agaric Mushroom|Fool's Mushroom|" +
                "Hedgehog Mushroom|Indigo Milkcap Mushroom|Lantern Mushroom|Lawyer's Wig Mushroom|Lions Mane Mushroom|Maitake Mushroom|Milkcap Mushrooms|Morel Mushroom|" +
                "Ocher Mushroom|Oyster Mushroom|Periwinkle Mushrooms|Portabello Mushroom|Puffball Mushroom|Red Button Mushrooms|Scarlet Caterpilarclub|" +
                "Shitake Mushrooms|Stinkhorn Mushroom|Toadstool Mushroom|Truffles|Turkey Tail Mushroom|Veiled Lady Mushroom|White Button Mushrooms|Wood Ear Mushroom").Split('|'));
            Fill(inv.Return_Collectionist_ListOf_WildHerbs(), ("Arugula|Basil|Bay Leaf|Capers|Chervil|Chives|Cilantro|Clover|Dandylion|Dill|Fiddlehead|Lemongrass|Mint|Mustard|Oregano|Pappylion|Parsley|Rosemary|" +
                "Saffron|Spearmint|Tarragon|Thyme").Split('|'));
            // MiscFood already holds "Beet", "Soda" and "Slime Soda" from the calls above, so
            // these names are appended after them.
            Fill(inv.Collectionist_ListOf_MiscFood, ("Angry Slimepop|Bacon|Bagel|Brown Sugar|Bun|Chicken Breast|Chicken Wing|Coffee|Cooked Rice|Cookie|Cooking Oil|Course Salt|Course Sugar|Cracker|Cream|" +
                "Disturbed Slime Jelly|Disturbed Slime Pizza|Duck Breast|Duck Egg|Ebi Nigiri|Evil Slimepop|Fish Eggs|Flour|Fried Chicken Nigiri|Fried Egg|Fried Eggs|" +
                "Garburated Food|Green Gumball|Grumpy Slimepop|Gummy Worms|Happy Slime Jelly|Happy Slime Pizza|Happy Slimepop|Hot Sauce|Hotate Nigiri|Ice Cube|" +
                "Icing Sugar|Ika Nigiri|Ikura Nigiri|Inari Nigiri|Maguro Nigiri|Miners Burger|Mortified Slime Jelly|Mortified Slime Pizza|Noodles|Oyster Sauce|" +
                "Peanut Butter|Pepper|Prize Gumball|Protein Powder|Raw Chicken Wing|Sad Slime Jelly|Sad Slime Pizza|Sake Nigiri|Salt|Sauce|Sea Urchin|Seasoning|" +
                "Shocked Slime Jelly|Shocked Slime Pizza|Slime Bulb|Slime Cake|Slime Jelly|Slime Pizza|Slime Pudding|Slimecream|Slimepop|Small Chicken Breast|" +
                "Sour Cream|Soy Sauce|Sugar|Tako Nigiri|Tamago Nigiri|Toast|Tofu|Toro Nigiri|Tuna|Unagi Nigiri|Vanilla|Vinegar|Yeast").Split('|'));
            Fill(inv.Collectionist_ListOf_Artisan, ("Beer|Brie Cheese|Butter|Cheddar Cheese|Cheese|Cherry Jam|Cream Cheese|Epoisse Cheese|Feta Cheese|Goat Cheese|Golden Thread|Gouda Cheese|" +
                "Halloumi Cheese|Honeycomb|Maple Syrup|Mascarpone Cheese|Mayonaise|Mozzarella Cheese|Neufchatel Cheese|Parmesan Cheese|Pecorino Cheese|Raspberry Jam|" +
                "Ricotta Cheese|Silk Rope|Thread|Wine|Yarn|Yogurt").Split('|'));
            Fill(inv.Collectionist_ListOf_AnimalRelated, ("Buggy Milk|Delicious Pet Treat|Egg|Feather|Fine Mane Hair|Fur|Gold Buggy Milk|Gold Egg|Gold Horn|Gold Milk|Gold Stone Milk|Gourmet Pet Treat|Horn|" +
                "Horse Shoe|Large Buggy Milk|Large Egg|Large Feather|Large Horn|Large Horse Shoe|Large Mane Hair|Large Milk|Large Stone Milk|Leather|Lucky Horse Shoe|" +
                "Mane Hair|Milk|Rainbow Feather|Small Buggy Milk|Small Egg|Small Feather|Small Horn|Small Horse Shoe|Small Mane Hair|Small Milk|Small Stone Milk|" +
                "Special Feather|Stone Milk|Tasty Pet Treat").Split('|'));
            Fill(inv.Return_Collectionist_ListOf_FishingBait(), ("Basic Fishing Bait|Bloodworm|Caterpillar|Dung Beetle|Earthworm|Good Fishing Bait|Grasshopper|Juicy Worm|Large Bloodworm|Large Caterpillar|" +
                "Large Dung Beetle|Large Earthworm|Large Grasshopper|Large Juicy Worm|Large Larva|Large Leech|Large Maggot|Large Mealworm|Large Nightcrawler|" +
                "Large Red Wiggler|Larva|Leech|Maggot|Mealworm|Nightcrawler|Red Wiggler|Small Bloodworm|Small Caterpillar|Small Dung Beetle|Small Earthworm|" +
                "Small Grasshopper|Small Juicy Worm|Small Larva|Small Leech|Small Maggot|Small Mealworm|Small Nightcrawler|Small Red Wiggler|Superior Fishing Bait").Split('|'));
            Fill(inv.Collectionist_ListOf_MiscFishing, ("Nori|Old Boot|Sea Grapes|Sea Moss|Seaweed|Treasure Chest").Split('|'));
            Fill(inv.Collectionist_ListOf_SoilRelated, ("Brown Compost|Calf Manure|Chick Manure|Chicken Manure|Compost|Cow Manure|Dog Poop|Green Compost|Horse Manure|Poor Compost|Quality Brown Compost|" +
                "Quality Compost|Quality Green Compost|Special Compost|Vermicompost").Split('|'));
            Fill(inv.Collectionist_ListOf_Medicine, ("Eye Drops|Medicine|Slime Repelling Shampoo|Tonic").Split('|'));
            Fill(inv.Collectionist_ListOf_CardPacks, ("Cooking Scratch Card Pack|Mega Card Pack|Mega Cooking Scratch Card Pack|Mega Quest Card Pack|Mega Scratch Card Pack|Rare Card Pack|" +
                "Rare Cooking Scratch Card Pack|Rare Quest Card Pack|Rare Scratch Card Pack|Uncommon Card Pack|Uncommon Cooking Scratch Card Pack|" +
                "Uncommon Quest Card Pack|Uncommon Scratch Card Pack").Split('|'));
            // These are the same nine names as Pots, but in alphabetical order; the stove's pot
            // array follows Pots instead.
            Fill(inv.Return_Collectionist_ListOf_CookingContainers(), ("Bain Marie|Cooking Pot|Crystal Frying Pan|Frying Pan|Fusion Cooker|Pressure Cooker|Sauce Pot|Stove Top Oven|Wok").Split('|'));
            // Misc includes the chocolates, the Engagement Ring and the Soft Plush Bunny that the
            // summary gives as gifts. The Cornucopia Fragments are written in text order, so
            // Fragment 10 comes before Fragment 2.
            Fill(inv.Collectionist_ListOf_Misc, ("Arcade Ticket|Beach Villa Warp|Big Crush Boxed Chocolates|Bottled Water|Builder's Voucher|Chocolate Coated Hearts|Cornucopia Fragment 1|" +
                "Cornucopia Fragment 10|Cornucopia Fragment 11|Cornucopia Fragment 12|Cornucopia Fragment 13|Cornucopia Fragment 14|Cornucopia Fragment 15|" +
                "Cornucopia Fragment 16|Cornucopia Fragment 2|Cornucopia Fragment 3|Cornucopia Fragment 4|Cornucopia Fragment 5|Cornucopia Fragment 6|" +
                "Cornucopia Fragment 7|Cornucopia Fragment 8|Cornucopia Fragment 9|Devoted Dark Chocolates|Engagement Ring|Flirtatious Fudge|Gold Arcade Ticket|" +
                "Green Arcade Ticket|Infatuated Fudge|Love-Struck Bonbons|Mechanical Part|Pine Hideaway Warp|Plastic|Purple Arcade Ticket|Romantic Gift Box|" +
                "Slime Battery|Soft Plush Bunny|Treehouse Warp").Split('|'));
        }

        static GameObject Recipe(GameObject page, string item)
        {
            // The entry is made under the page with an Image; its CraftingOnHover holds the item's
            // name and one sprite, named "item 0".
            var recipe = UI(item, page.transform, typeof(Image));
            var hover = recipe.AddComponent<CraftingOnHover>();
            hover.craftingItem = item;
            hover.sprites = Sprites(item, 1);
            return recipe;
        }

        static void Fill(System.Collections.Generic.List<string> list, params string[] names)
        {
            // Contains scans the list each time, so each name costs a pass over the list; with
            // empty names nothing is added, and a name repeated within one call is added only
            // once.
            foreach (var name in names) if (!list.Contains(name)) list.Add(name);
        }

        static GameObject RangeButton(Transform parent, string name, HoveringInformation.TextTypes type)
        {
            // The button gets only an Image, with no Button component; its behaviour comes from
            // the HoveringInformation added below.
            var button = UI(name, parent, typeof(Image));
            // Every range button uses this same place, 100 pixels above the hotbar's row at -480.
            button.transform.localPosition = new Vector3(0, -380, 0);
            button.SetActive(false);
            button.AddComponent<HoveringInformation>().TextType = type;
            return button;
        }

        static Sprite[] Sprites(string name, int n)
        {
            // With n = 0 the array is empty, and a negative n throws when the array is made.
            var sprites = new Sprite[n];
            // Sprite names count from 0, so Sprites("Heat", 4) gives "Heat 0" to "Heat 3".
            for (int i = 0; i < n; i++) sprites[i] = (Sprite)UnityEngine.StandIn.Placeholder.Make(typeof(Sprite), name + " " + i);
            return sprites;
        }

        /// <summary>N slots in rows of 11, 60 pixels apart, the first row at the holder's place (from the canvas's middle); each 50 pixels square.</summary>
        static GameObject Slots(GameObject holder, string name, int n, float x, float y)
        {
            // The holder is moved first, and the slots are then placed relative to it.
            holder.transform.localPosition = new Vector3(x, y, 0);
            for (int i = 0; i < n; i++)
            {
                // Every slot in one grid has the same name, so they are told apart only by their
                // order under the holder.
                var slot = UI(name, holder.transform, typeof(Image), typeof(InventorySlot));
                ((RectTransform)slot.transform).sizeDelta = new Vector2(50, 50);
                // Integer division picks the row and the remainder picks the column. For example,
                // i = 23 gives column 1 and row 2, which places the slot at (60, -120).
                slot.transform.localPosition = new Vector3(60 * (i % 11), -60 * (i / 11), 0);
            }
            return holder;
        }
    }
}
