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
        /// slots; the item and slot prefabs that the game instantiates. The slots stay active when the menus hide the
        /// inventory and the bins close: the game counts, takes from and sells what they hold (GetComponentInChildren).
        /// </summary>
        static partial void ItemsAndStorage(Inventory inv)
        {
            var canvas = Canvas("Inventory Canvas");
            var scalable = UI("Inventory", canvas.transform);
            inv.referenceTo_ScalableInventory = scalable;
            inv.referenceTo_InventoryParent = scalable;
            inv.referenceTo_InventorySlots = Slots(UI("Inventory Slots", canvas.transform), "Inventory Slot - Hotbar", 11, -300, -480);
            inv.referenceTo_PickedUpInventoryHolder = UI("Picked Up Item", canvas.transform);
            inv.InventoryItemHoldingGameObject = UI("Item Holding", canvas.transform);
            // The hovered item's information box, kept beside the pointer by its parent's rectangle.
            inv.informationText2 = UI("Information Text", UI("Information", canvas.transform).transform, typeof(TextMeshPro));

            inv.ShippingBinInventoryRef = UI("Shipping Bin Inventory", canvas.transform);
            inv.ShippingBin_InventorySlotsRef = Slots(UI("Shipping Bin Slots", canvas.transform), "Inventory Slot - Shipping Bin", 33, -930, 400);
            inv.ShippingBinTotalValueText = Label("Total Value", inv.ShippingBinInventoryRef.transform, "0");
            inv.ShippingBinInventoryRef.SetActive(false);

            inv.FridgeInventoryRef = UI("Fridge Inventory", canvas.transform);
            inv.Fridge_InventorySlotsRef = Slots(UI("Fridge Slots", canvas.transform), "Inventory Slot - Fridge", 33, -260, 400);
            inv.FridgeInventoryRef.SetActive(false);

            inv.StorageBinInventoryRef = UI("Storage Bin Inventory", canvas.transform);
            var tabs = new GameObject[6];
            for (int i = 0; i < 6; i++)
                tabs[i] = Slots(UI("Storage Bin Slots " + (i + 1), canvas.transform), "Inventory Slot - Storage Bin", 33, 300, 400);
            inv.StorageBin_InventorySlotsRef = tabs[0];
            inv.StorageBin_InventorySlotsRef_Tab2 = tabs[1]; inv.StorageBin_InventorySlotsRef_Tab3 = tabs[2];
            inv.StorageBin_InventorySlotsRef_Tab4 = tabs[3]; inv.StorageBin_InventorySlotsRef_Tab5 = tabs[4];
            inv.StorageBin_InventorySlotsRef_Tab6 = tabs[5];
            for (int i = 1; i < 6; i++) tabs[i].SetActive(false);
            inv.StorageBin_TabButtonsRef = UI("Tab Buttons", inv.StorageBinInventoryRef.transform);
            for (int i = 0; i < 6; i++)
            {
                int tab = i + 1;
                UI("Tab " + tab, inv.StorageBin_TabButtonsRef.transform, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(() => inv.OpenStorageBinTab(tab));
            }
            inv.StorageBinInventoryRef.SetActive(false);

            // The buttons shown while the player stands by a bin, shed or fridge.
            inv.InRangeOfShippingBinGUIRef = RangeButton(canvas.transform, "Open Shipping Bin", HoveringInformation.TextTypes.OpenShippingBin);
            inv.InRangeOfStorageBinGUIRef = RangeButton(canvas.transform, "Open Storage Bin", HoveringInformation.TextTypes.OpenStorageBin);
            inv.InRangeOfFridgeGUIRef = RangeButton(canvas.transform, "Open Fridge", HoveringInformation.TextTypes.OpenFridge);

            // The trash can beside the hotbar: the item on the pointer is thrown away.
            var trash = UI("Trash", canvas.transform, typeof(Image), typeof(Button));
            ((RectTransform)trash.transform).sizeDelta = new Vector2(50, 50);
            trash.transform.localPosition = new Vector3(420, -480, 0);
            trash.GetComponent<Button>().onClick.AddListener(inv.TrashPickedUpItem);

            Crafting(inv, canvas.transform);
            Cooking(inv);

            // The player's animation state, which the scene saves as standing on the ground (no code sets it; the
            // inventory, bins and menus open only then).
            inv.playerReference.GetComponentInChildren<CharAnimation>(true).onGround = true;

            // The item lists that the scene holds and no code fills: the tools the game hands out, the
            // materials its crafting recipes ask for (the item art and dictionary are made from these lists).
            Fill(inv.Collectionist_ListOf_Tools, "Pickaxe", "Axe", "Hoe", "Scythe", "Watering Can", "Fishing Rod", "Brush", "Milker", "Magnifying Glass", "Torch",
                "Iron Pickaxe", "Iron Axe", "Iron Hoe", "Iron Scythe", "Iron Watering Can", "Orichalcum Pickaxe", "Orichalcum Axe", "Orichalcum Hoe", "Orichalcum Scythe", "Orichalcum Watering Can");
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
            Fill(inv.Collectionist_ListOf_FruitAndBerries, "Apple");
            Fill(inv.Cooking_ListOf_Fruit, "Apple");
            // What a new game puts in the fridge and the storage shed.
            Fill(inv.Collectionist_ListOf_MiscFood, "Soda", "Slime Soda");
            Fill(inv.Collectionist_ListOf_AnimalRelated, "Dog Food", "Pet Treat");
            Fill(inv.Collectionist_ListOf_CardPacks, "Quest Card Pack");
            Fill(inv.Collectionist_ListOf_SoilRelated, "Quality Vermicompost", "Bag of Sand", "Bag of Clay", "Bag of Silt");
            Fill(inv.Collectionist_ListOf_Bombs, "Spooky Bomb", "Ice Bomb", "Nuclear Bomb");

            // Prefabs: kept under an inactive holder; a copy made at the root is active as a prefab's copy is.
            var prefabs = new GameObject("Inventory Prefabs");
            prefabs.SetActive(false);
            var item = UI("Inventory Item", prefabs.transform, typeof(Image), typeof(Canvas), typeof(ItemData));
            UI("Stack Amount", item.transform, typeof(Canvas), typeof(TextMeshProUGUI));
            UI("Bar Back", item.transform, typeof(Image));
            UI("Bar", item.transform, typeof(Image));
            // An item lets the pointer through to its slot, which takes the clicks.
            foreach (var g in item.GetComponentsInChildren<Graphic>(true)) g.raycastTarget = false;
            inv.inventoryItem = item;
            inv.referenceTo_InstantiatableInventoryBackpackSlot = UI("Inventory Slot", prefabs.transform, typeof(Image), typeof(InventorySlot));
            inv.BackpackInventorySlotStartingPositionReference = UI("Backpack Start", scalable.transform);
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
            new GameObject("Crafting Reference").transform.SetParent(inv.transform, false);
            var menu = UI("Crafting Menu", canvas);
            inv.craftingMenuReference = menu;
            inv.MiningRecipesPage_Reference = inv.CraftingPage1Ref = UI("Mining Recipes", menu.transform);
            inv.ScytheRecipesPage_Reference = inv.CraftingPage2Ref = UI("Scythe Recipes", menu.transform);
            inv.TillingRecipesPage_Reference = inv.CraftingPage3Ref = UI("Tilling Recipes", menu.transform);
            inv.WildRootSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Wild Root Seeds");
            inv.RootedSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Rooted Seeds");
            inv.LeafySeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Leafy Seeds");
            inv.PlumpSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Plump Seeds");
            inv.FibrousSeeds_CraftingMenu_Reference = Recipe(inv.TillingRecipesPage_Reference, "Fibrous Seeds");
            var tabs = new[] { "Mining Tab", "Scythe Tab", "Tilling Tab" };
            for (int i = 0; i < tabs.Length; i++)
            {
                int tab = i;
                UI(tabs[i], menu.transform, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(() => inv.ClickedOnCraftingMenuTab(tab));
            }

            var scroller = UI("Crafting Scrollbar", menu.transform, typeof(Image), typeof(Scrollbar), typeof(CustomScroll));
            UI("Handle", scroller.transform, typeof(Image));
            scroller.GetComponent<CustomScroll>().ScrollbarRef = scroller.GetComponent<Scrollbar>();
            inv.CraftingVerticalScrollbarRef = scroller;
            inv.CraftingScrollRectRef = UI("Crafting Scroll", menu.transform, typeof(ScrollRect)).GetComponent<ScrollRect>();

            var selected = UI("Selected Recipe", menu.transform);
            inv.HighlightedCraftingObjectRef = selected;
            UI("Picture", selected.transform, typeof(Image));
            for (int i = 1; i <= 3; i++)
            {
                UI("Material " + i, selected.transform, typeof(Image));
                UI("Material " + i + " Count", selected.transform, typeof(TextMeshPro));
            }
            var craft = UI("Craft", selected.transform, typeof(Image)).AddComponent<CraftingOnHover>();
            craft.sprites = Sprites("Craft", 1);
            craft.isCraftingButton = true;
            craft.isCraftingSelectionButton = false;

            // The menu's close button at its top right (it takes a press within 24 pixels of its place).
            UI("Close", menu.transform, typeof(Image)).AddComponent<CloseCraftingMenuButton>().transform.localPosition = new Vector3(440, 440, 0);

            var info = UI("Crafting Information", canvas);
            inv.craftingInformationTextReference = info;
            for (int i = 0; i < 5; i++) UI("Line " + i, info.transform, typeof(TextMeshPro));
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
            var canvas = Canvas("Cooking Canvas");
            var gui = UI("Cooking", canvas.transform);
            inv.referenceToCookingSystemGUI = gui;
            var drop = UI("Drop Zone", gui.transform, typeof(Image), typeof(DropCookingItemZone));
            ((RectTransform)drop.transform).sizeDelta = new Vector2(400, 400);
            inv.referenceToCookingIngredients = UI("Ingredients", gui.transform);

            var pots = UI("Pots", gui.transform);
            inv.referenceTo_ArrayOfCookingPots = new GameObject[Pots.Length];
            for (int i = 0; i < Pots.Length; i++)
            {
                var pot = inv.referenceTo_ArrayOfCookingPots[i] = UI(Pots[i], pots.transform);
                UI("Water", pot.transform, typeof(MeshRenderer), typeof(Water2DTool.Water2D_Tool), typeof(Water2DTool.Water2D_Simulation), typeof(Torvatra.WelroRex.CookingWater_Data));
                UI("Steam", pot.transform, typeof(ParticleSystem), typeof(ParticleSystemRenderer));
                // Its bottom, under where the ingredients drop in (the ortho camera's view), which holds them.
                var bottom = UI("Bottom", pot.transform, typeof(BoxCollider2D));
                bottom.transform.position = new Vector3(0, -2.5f, -43f);
                bottom.GetComponent<BoxCollider2D>().size = new Vector2(8f, 1f);
                pot.SetActive(false);
            }
            var water = inv.referenceTo_ArrayOfCookingPots[0].transform;
            inv.referenceToCookingPotWater = water.GetChild(0).gameObject;
            var manager = UI("Cooking Water", gui.transform, typeof(AudioSource)).AddComponent<Torvatra.WelroRex.CookingWater_Manager>();
            manager.referenceTo_waterLine = UI("Water Line", manager.transform);
            manager.simulation = water.GetChild(0).GetComponent<Water2DTool.Water2D_Simulation>();
            manager.waterMeshRendeer = water.GetChild(0).GetComponent<MeshRenderer>();
            manager.waterData = water.GetChild(0).GetComponent<Torvatra.WelroRex.CookingWater_Data>();
            manager.waterSteam = water.GetChild(1).GetComponent<ParticleSystem>();
            manager.boilWater_AudioSource = manager.sizzlingOil_AudioSource = manager.GetComponent<AudioSource>();
            manager.potMaterial = Art<Material>("Pot", 1)[0];
            inv.referenceTo_CookingWaterManager = manager;

            // The buttons beside the pot, left of the screen's middle.
            GameObject Button(string name, float y, UnityEngine.Events.UnityAction click)
            {
                var button = UI(name, gui.transform, typeof(Image), typeof(Button), typeof(SpriteRenderer));
                ((RectTransform)button.transform).sizeDelta = new Vector2(60, 60);
                button.transform.localPosition = new Vector3(-400, y, 0);
                button.GetComponent<Button>().onClick.AddListener(click);
                return button;
            }
            inv.referenceToCookingWaterTap = Button("Water Tap", 200, inv.TurnCookingWaterTapOnOff);
            inv.referenceToCookingButton = Button("Heat", 100, inv.TurnCookingOnOff);
            Button("Drain", 0, inv.ClickedOnCookingDrain);
            Button("Recipe Book", -100, inv.OpenCloseRecipeBookOnOff);
            inv.referenceTo_WaterTapIndicator = UI("Water Tap Indicator", gui.transform, typeof(SpriteRenderer));
            inv.referenceTo_PowerIndicator = UI("Power Indicator", gui.transform, typeof(SpriteRenderer));
            inv.CookingWaterTapSprites = Sprites("Water Tap", 4);
            inv.cookingButtonSprites = Sprites("Heat", 4);
            gui.SetActive(false);

            // The pot's slot, right of the pot.
            inv.referenceTo_ScalingCanvasCookingPotSlot = UI("Cooking Pot Slot", canvas.transform);
            var slot = UI("Slot", inv.referenceTo_ScalingCanvasCookingPotSlot.transform, typeof(Image), typeof(InventorySlot));
            slot.GetComponent<InventorySlot>().isCookingPotSlot = true;
            ((RectTransform)slot.transform).sizeDelta = new Vector2(50, 50);
            slot.transform.localPosition = new Vector3(400, 200, 0);
            inv.referenceTo_ScalingCanvasCookingPotSlot.SetActive(false);

            // The recipe book: its table of contents (tab 0, the entries under its child 0/0/1), the recipe's page (tab 1).
            inv.referenceToRecipeBookGUI = UI("Recipe Book", canvas.transform);
            inv.RecipeBook_TabsRef = UI("Tabs", inv.referenceToRecipeBookGUI.transform);
            var view = UI("View", UI("Scroll", UI("Contents", inv.RecipeBook_TabsRef.transform).transform).transform);
            UI("Header", view.transform);
            UI("Entries", view.transform);
            UI("Recipe", inv.RecipeBook_TabsRef.transform).SetActive(false);
            inv.RecipeItemInCookbookTOCPrefab = UnityEngine.StandIn.Engine.BuildAsset(() => UI("Recipe Entry", null, typeof(Image), typeof(ItemData), typeof(RecipeBookHover)));
            inv.RecipeItemInCookbookTOCPrefab.GetComponent<RecipeBookHover>().isRecipeLink = true;
            inv.referenceToRecipeBookGUI.SetActive(false);

            // What is dropped into the pot: an item with its body, which the pointer can drag.
            inv.cookingIngredientPrefab = UnityEngine.StandIn.Engine.BuildAsset(() => UI("Cooking Ingredient", null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Rigidbody2D),
                typeof(ItemData), typeof(Torvatra.WelroRex.MoveObjects), typeof(Torvatra.WelroRex.CookingIngredientData)));
        }

        static GameObject Recipe(GameObject page, string item)
        {
            var recipe = UI(item, page.transform, typeof(Image));
            var hover = recipe.AddComponent<CraftingOnHover>();
            hover.craftingItem = item;
            hover.sprites = Sprites(item, 1);
            return recipe;
        }

        static void Fill(System.Collections.Generic.List<string> list, params string[] names)
        {
            foreach (var name in names) if (!list.Contains(name)) list.Add(name);
        }

        static GameObject RangeButton(Transform parent, string name, HoveringInformation.TextTypes type)
        {
            var button = UI(name, parent, typeof(Image));
            button.transform.localPosition = new Vector3(0, -380, 0);
            button.SetActive(false);
            button.AddComponent<HoveringInformation>().TextType = type;
            return button;
        }

        static Sprite[] Sprites(string name, int n)
        {
            var sprites = new Sprite[n];
            for (int i = 0; i < n; i++) sprites[i] = (Sprite)UnityEngine.StandIn.Placeholder.Make(typeof(Sprite), name + " " + i);
            return sprites;
        }

        /// <summary>N slots in rows of 11, 60 pixels apart, the first row at the holder's place (from the canvas's middle); each 50 pixels square.</summary>
        static GameObject Slots(GameObject holder, string name, int n, float x, float y)
        {
            holder.transform.localPosition = new Vector3(x, y, 0);
            for (int i = 0; i < n; i++)
            {
                var slot = UI(name, holder.transform, typeof(Image), typeof(InventorySlot));
                ((RectTransform)slot.transform).sizeDelta = new Vector2(50, 50);
                slot.transform.localPosition = new Vector3(60 * (i % 11), -60 * (i / 11), 0);
            }
            return holder;
        }
    }
}
