/*
 * Holds one game item's state on a Unity object: its name, stack, price, food, processing, fuel,
 * durability and egg-genetics fields. It also turns an item name into those properties.
 * setExtraItemInfo runs a long chain of name tests in which later blocks overwrite earlier ones.
 * When the name is a key in the Inventory's item dictionary, it then copies value, description,
 * stack limit, food and bar settings from that entry. The sprite setters and the durability-bar
 * methods read the Inventory that Awake or a lazy re-fetch takes from GameLoopHelper, and they
 * drive a SpriteRenderer, a UI Image or two child fill Images. CalculateValue derives value from
 * durability scaled by a fish-list modifier, and buyable items register with InputUtility while
 * enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Most fields are public so scene setup and other scripts can set them directly. setExtraItemInfo
/// rewrites many of them from a name, so a value set by hand on a field it touches can be replaced
/// when that method runs.
/// </summary>
public class ItemData : MonoBehaviour
{
    public bool IsNotUsable;
    public bool IsAnimalVendingMachine;
    public int genderOption;
    /// <summary>
    /// Set to true by setExtraItemInfo for Magic Potion, waste, arcade tickets, tools, warps, key
    /// items, Dance Shell and some furniture. No code in this class sets it back to false, so once
    /// true it stays true across later calls.
    /// </summary>
    public bool rejectShipping;
    public float SpecialItemValueModifier = 1;

    [Header("Cooking Information")]
    public int cookedAmt;
    public int cookedAmtCounter;
    public int cookedAmtCounterTimeToCook = 10;
    public bool cookingCombined;
    /// <summary>
    /// setExtraItemInfo sets this for an exact list of cookware names and does not clear it for
    /// other names.
    /// </summary>
    public bool isCookingContainer;
    public int burntAmt;

    [Header("Item Information")]
    public string itemName = "itemName Not Set";
    public int stackAmt = 1;
    /// <summary>
    /// Starts at 1 here. setExtraItemInfo raises it to 99, drops it to 1 for interior or blueprint
    /// names, and finally takes the dictionary entry's value when the name is a key there.
    /// </summary>
    public int maxStackAmt = 1;
    /// <summary>
    /// While true, both durability methods disable the child bar Images. SetAsItemIsPickedUp and
    /// SetAsNotItemIsPickedUp switch it.
    /// </summary>
    public bool itemIsPickedUp;
    /// <summary>
    /// Written by the name rules in setExtraItemInfo, then by its dictionary step, and by
    /// CalculateValue from durability, so whichever of these runs last decides the stored number.
    /// </summary>
    public int value = 1;

    public bool hasAlreadyTriedToAutoPickup = false;

    [Header("Growing Information")]
    public bool isFood;
    public bool isDrink;
    public bool isSoup;
    public int healHPAmt = 1;
    public int healEnergyAmt = 1;
    public bool canBeSeeds;
    /// <summary>
    /// Crop an item stands for. setExtraItemInfo sets it to the full name for crops that
    /// canBeSeeds, and to the name without " Seeds" for seed packets. The default remains when
    /// neither rule fires.
    /// </summary>
    public string vegetable = "Wild Root";
    /// <summary>
    /// Set only by the fruit block in setExtraItemInfo and not cleared there, so it can stay true
    /// after later blocks give the item other food stats.
    /// </summary>
    public bool isFruit;

    [Header("Processing Information")]
    public bool isFuel;
    /// <summary>
    /// setExtraItemInfo sets 1 for waste and arcade tickets and 5 for Golden Thread; other names
    /// leave the existing amount.
    /// </summary>
    public int fuelAmt;
    public bool canFurnace;
    public bool canSaw;
    public bool canTumble;
    /// <summary>
    /// Recomputed on every setExtraItemInfo call from exact-name membership in the six compost
    /// lists.
    /// </summary>
    public bool canCompost;
    public bool canSpin;
    [Header("Display Data")]
    public Sprite Sprite;
    public Vector2 offset;

    [Header("References")]
    public int slot;
    /// <summary>
    /// Shared Inventory, filled in Awake and refetched by several methods when null. CalculateValue
    /// and SetCookingSprite use it without that check.
    /// </summary>
    public Inventory inv;

    [Header("Crafting")]
    public string craftingReq1Name = "";
    public int craftingReq1Amt;
    public string craftingReq2Name = "";
    public int craftingReq2Amt;
    public string craftingReq3Name = "";
    public int craftingReq3Amt;
    public int storedInSlotNumber = -1;
    public bool canBuy;
    public int price = 10;
    /// <summary>
    /// durabilityAmt and durabilityAmtMax feed the main bar fill and CalculateValue. durabilityAmt2
    /// and durabilityAmtMax2 feed the second bar used for watering cans.
    /// </summary>
    public int durabilityAmt;
    public int durabilityAmtMax;
    public int durabilityAmt2;
    public int durabilityAmtMax2;
    /// <summary>
    /// setExtraItemInfo resets this to 0 and then sets 1 to 6 by food group, so this default of 1
    /// only stands until that method runs.
    /// </summary>
    public int foodCategory = 1;
    public bool canBeGifted;
    public bool canDoubleDropLogging;
    public bool canDoubleDropMining;
    public bool isBait;
    public bool isFish;
    public bool isHerb;

    /// <summary>
    /// Gate for SetDurabilityImage. setExtraItemInfo sets it only from the item dictionary entry.
    /// </summary>
    public bool hasBar;
    /// <summary>
    /// hasWeight and hasLength are turned on together with isFish by the fish block in
    /// setExtraItemInfo.
    /// </summary>
    public bool hasWeight;
    public bool hasLength;
    public string description = "Description not set.";
    public string description2 = "";
    public bool playerOwnsAuctionItem;

    // fertilized egg 
    [Header("Fertilized Egg Genetics")]
    public string gender = "";
    /// <summary>
    /// Each body part of the egg keeps its colour as three separate float channels, defaulting to
    /// 1, plus an integer type index defaulting to 0.
    /// </summary>
    public float chickenBeakColorR = 1;
    public float chickenBeakColorG = 1;
    public float chickenBeakColorB = 1;
    public float chickenHeadColorR = 1;
    public float chickenHeadColorG = 1;
    public float chickenHeadColorB = 1;
    public float chickenBodyColorR = 1;
    public float chickenBodyColorG = 1;
    public float chickenBodyColorB = 1;
    public float chickenFeetColorR = 1;
    public float chickenFeetColorG = 1;
    public float chickenFeetColorB = 1;
    public int chickenBeakType = 0;
    public int chickenHeadType = 0;
    public int chickenBodyType = 0;
    public int chickenFeetType = 0;
    public bool becomesUnavailableWhenBought;
    public bool isCompletionist;
    public bool CompletionistUnlocked;
    /// <summary>
    /// Reset to false at the start of setExtraItemInfo, then set for compactable names. Dance Shell
    /// clears it again near the end.
    /// </summary>
    public bool canCompact;
    public bool isFromTaiyakiStand;
    public bool isDanglyItem;
    /// <summary>
    /// Set for Gemstone, Golden Straw, Slimy Tractor Oil, Starting Gun and Throwing Ball names, and
    /// never cleared in this class.
    /// </summary>
    public bool isKeyItem;
    public bool hasSpecialAbility;
    public int ageOfMaturityInDays;

    public int itemForSaleStockedAmt = 1;
    public bool isStockedItem;
    /// <summary>
    /// Cached UI Image, also exposed through the Image property, which fetches it again when the
    /// cache is null.
    /// </summary>
    public UnityEngine.UI.Image image;


    /// <summary>
    /// Only buyable items join InputUtility.InteractableItemDatas, and only while enabled;
    /// OnDisable removes them. canBuy is read at both points, so it must hold the same value at
    /// enable and disable for the add and remove to pair up.
    /// </summary>
    private void OnEnable()
    {
        if(canBuy)
            InputUtility.InteractableItemDatas.Add(this);
    }

    private void OnDisable()
    {
        if (canBuy)
            InputUtility.InteractableItemDatas.Remove(this);
    }

    /// <summary>
    /// Pickup state set here and in SetAsNotItemIsPickedUp is what the durability methods read to
    /// hide the bars.
    /// </summary>
    public void SetAsItemIsPickedUp()
    {
        itemIsPickedUp = true;
    }

    public void SetAsNotItemIsPickedUp() { 
        itemIsPickedUp = false;
    }

    /// <summary>
    /// Lazily returns this object's UI Image and calls GetComponent again whenever the cached field
    /// is null. Because of Unity's overloaded equality, that includes a destroyed component; the
    /// result is null if the object has no Image.
    /// </summary>
    public Image Image
    {
        get
        {
            if(image == null)
            {
                image = this.GetComponent<Image>();
            }
            return image;
        }
    }

    /// <summary>
    /// Runs before the other methods on a fresh object, so inv and image are normally ready. This
    /// requires GameLoopHelper.inst to exist by the time this object wakes.
    /// </summary>
    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        image = this.GetComponent<Image>();
    }

    /// <summary>
    /// Looks up the icon for itemName and stores it in Sprite. It then puts the icon on a UI Image
    /// for completionist entries, or on a SpriteRenderer on this object or its first child
    /// otherwise.
    /// </summary>
    public void setSprite()
    {
        // Refetched here because this method can be called on an object whose Awake has not yet
        // run.
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        string tempItemName = itemName;
        // Every interior blueprint shares one icon. A name such as "Kitchen Interior Blueprint"
        // contains both words, so it is looked up under "Interior Blueprint".
        if (tempItemName.Contains("Interior") && tempItemName.Contains("Blueprint"))
        {
            tempItemName = "Interior Blueprint";
        }

        Sprite tempSprite;
        // Any exception from the lookup, such as a name with no icon key, is caught. The method
        // logs the name and returns, leaving Sprite and every renderer unchanged.
        try
        {
            tempSprite = inv.referenceIconAtlas_itemSpritesInventoryDictionary[tempItemName];
        }
        catch
        {
            Debug.Log("Conductor we have a problem -> Could not set Sprite " + tempItemName);
            return;
        }

        // Stored before choosing a renderer, so the field holds the new icon even when neither an
        // Image nor a SpriteRenderer is found.
        this.Sprite = tempSprite;


        // Completionist entries are UI elements. If the object has no Image, nothing beyond the
        // Sprite field is updated, and the else branch is not tried.
        if (this.isCompletionist)
        {
            var image = this.GetComponent<Image>();
            if(image != null)
            {
                image.sprite = tempSprite;
                return;
            }
        }
        else
        {
            // World and slot objects may carry the SpriteRenderer on themselves or on their first
            // child; the child is checked only when this object has none.
            var spriteRenderer = this.GetComponent<SpriteRenderer>();
            if (spriteRenderer == null)
            {
                spriteRenderer = this.transform.GetChild(0).GetComponent<SpriteRenderer>();
            }
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = tempSprite;
            }

        }
    }

    /// <summary>
    /// Unlike setSprite, this searches abilityIconsAtlas by sprite name. Linq Single needs exactly
    /// one sprite whose name equals itemName, and it throws InvalidOperationException when there
    /// are none or several. inv is used unchecked, so Awake must have run.
    /// </summary>
    public void SetCookingSprite()
    {
        if (this.GetComponent<SpriteRenderer>() != null)
        {
            var tempSprite = inv.abilityIconsAtlas.Single(s => s.name == itemName);
            this.GetComponent<SpriteRenderer>().sprite = tempSprite;
        }

    }

    public void SetWallBonusSpriteImage()
    {
        
        // Copies the cached Sprite to the first child's SpriteRenderer, so setSprite has to have
        // filled Sprite first. The object needs a child carrying a SpriteRenderer.
        transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Sprite;
       

    }

    public void SetSpriteCookingIngredient()
    {
        // Needs a UI Image on this object and copies the cached Sprite that setSprite stored.
        GetComponent<UnityEngine.UI.Image>().sprite = Sprite;

    }

    /// <summary>
    /// Exact names that setExtraItemInfo turns into food healing 99 HP and 99 energy with no seeds.
    /// List.Contains compares whole names case-sensitively, so size-prefixed or altered names do
    /// not match.
    /// </summary>
    List<string> ListOf_LargeVegetables_Artisan = new List<string>()
    {
        "Root Veggie Jam",
        "Carrot Candy",
        "Potato Chips",
        "Onion Elixir",
        "Turnip Tonics",
        "Sweet Potato Snacks",
        "Garlic Oil",
        "Radish Salsa",
        "Beet Juice",
        "Ginger Remedy",
        "Root Veggie Mints",

        "Leafy Greens Detox Elixir",
        "Crispy Celery Sticks",
        "Fizzy Broccoli Beverage",
        "Powerful Spinach Pouches",
        "Bok Choy Delights",
        "Cauliflower Caviar",
        "Kale Concentrate",
        "Gourmet Cabbage Chips",
        "Kohlrabi Potion",
        "Dinosaur Kale Jam",

        "Tomato-licious",
        "Zucchini-licious",
        "Pepper Poppers",
        "Cantaloupe Quencher",
        "Squash Surprise",
        "Chili Pepper Craze",
        "Watermelon Wows",
        "Eggplant Exotica",
        "Artichoke Awe",
        "Cherry Tomato Bliss",
        "Strawberry Sensation",
        "Honeydew Melon Delight",
        "Jalapeno Jams",

        "Canned Green Bean Goodness",
        "Fermented Pickle Palooza",
        "Herbal Snack Attack",
        "Pea-licious Snacks",

        "Gourd-geous Custard",
        "Aspara-treats",
        "Cornucopia of Canned Corn",
        "Pumpkin Surprise Bag",

        "Rhubarb Snacktastic",
        "Healthy-ish Beer",
        "Sunflower Magic",

        "Mega Rice Bites",
        "Bland Wheat Cake of Doom",
        "Barley Bombs",
        "Rye Powder Surprise",
        "High Level Oat Snack",
        "Millet Magic"
    };

    /// <summary>
    /// Matches a name that equals one of the given crop words or contains it with a "Small " or
    /// "Large " prefix. "Large Carrot" matches "Carrot", but "Carrot Candy" does not, because it is
    /// neither equal nor prefixed. Matching is case-sensitive and returns on the first hit.
    /// </summary>
    private bool IsQualifiedItem(string tempItemName, params string[] itemNames)
    {
        foreach(var itemName in itemNames)
        {
            if(tempItemName.Equals(itemName) || tempItemName.Contains("Small " + itemName) || tempItemName.Contains("Large " + itemName))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The six compost lists are tested only by exact-name membership at the end of
    /// setExtraItemInfo. A name found in any of them makes the item compostable, and some names
    /// appear in more than one list.
    /// </summary>
    List<string> Compost_ListOf_Nitrogen = new List<string>()
    {
        "Plant Fibre",
        "Plant Material"
    };

    List<string> Compost_ListOf_Potassium = new List<string>()
    {
        "Spongy Material",
        "Old Boot"
    };

    List<string> Compost_ListOf_Phosphorus = new List<string>()
    {
        "Kelp",
        "Seaweed",
        "Sea Moss",
        "Nori",
        "Sea Grapes",
        "Algae"
    };

    /// <summary>
    /// Spells out herbs, crops in all three sizes, and mushrooms, because the compost test needs
    /// exact names rather than the substring and prefix matching used by the food rules.
    /// </summary>
    List<string> Compost_ListOf_QualityNitrogen = new List<string>()
    {
        "Chives",
        "Parsley",
        "Dill",
        "Basil",
        "Mint",
        "Cilantro",
        "Oregano",
        "Thyme",
        "Rosemary",
        "Saffron",
        "Lemongrass",
        "Sage",
        "Tarragon",
        "Chervil",
        "Mustard",
        "Lavender",
        "Spearmint",
        "Arugula",
        "Bay Leaf",
        "Pappylion",
        "Dandylion",
        "Fiddlehead",
        "Capers",

        "Small Herb",
        "Herb",
        "Large Herb",

        "Small Wild Root",
        "Small Carrot",
        "Small Potato",
        "Small Onion",
        "Small Turnip",
        "Small Sweet Potato",
        "Small Garlic",
        "Small Radish",
        "Small Beet",
        "Small Ginger",
        "Small Icy Root",

        "Wild Root",
        "Carrot",
        "Potato",
        "Onion",
        "Turnip",
        "Sweet Potato",
        "Garlic",
        "Radish",
        "Beet",
        "Ginger",
        "Icy Root",

        "Large Wild Root",
        "Large Carrot",
        "Large Potato",
        "Large Onion",
        "Large Turnip",
        "Large Sweet Potato",
        "Large Garlic",
        "Large Radish",
        "Large Beet",
        "Large Ginger",
        "Large Icy Root",

        "Small Lettuce",
        "Small Celery",
        "Small Broccoli",
        "Small Spinach",
        "Small Bok Choy",
        "Small Cauliflower",
        "Small Kale",
        "Small Cabbage",
        "Small Kohlrabi",
        "Small Dinosaur Kale",

        "Lettuce",
        "Celery",
        "Broccoli",
        "Spinach",
        "Bok Choy",
        "Cauliflower",
        "Kale",
        "Cabbage",
        "Kohlrabi",
        "Dinosaur Kale",

        "Large Lettuce",
        "Large Celery",
        "Large Broccoli",
        "Large Spinach",
        "Large Bok Choy",
        "Large Cauliflower",
        "Large Kale",
        "Large Cabbage",
        "Large Kohlrabi",
        "Large Dinosaur Kale",

        "Small Tomato",
        "Small Zucchini",
        "Small Bell Pepper",
        "Small Cantaloupe",
        "Small Squash",
        "Small Chili Pepper",
        "Small Watermelon",
        "Small Eggplant",
        "Small Artichoke",
        "Small Cherry Tomato",
        "Small Strawberry",
        "Small Honeydew Melon",
        "Small Jalapeno Pepper",

        "Tomato",
        "Zucchini",
        "Bell Pepper",
        "Cantaloupe",
        "Squash",
        "Chili Pepper",
        "Watermelon",
        "Eggplant",
        "Artichoke",
        "Cherry Tomato",
        "Strawberry",
        "Honeydew Melon",
        "Jalapeno Pepper",


        "Large Tomato",
        "Large Zucchini",
        "Large Bell Pepper",
        "Large Cantaloupe",
        "Large Squash",
        "Large Chili Pepper",
        "Large Watermelon",
        "Large Eggplant",
        "Large Artichoke",
        "Large Cherry Tomato",
        "Large Strawberry",
        "Large Honeydew Melon",
        "Large Jalapeno Pepper",


        "Small Bean",
        "Small Cucumber",
        "Small Herb",
        "Small Pea",
        "Small Gourd",
        "Small Asparagus",
        "Small Corn",
        "Small Pumpkin",
        "Small Rhubarb",
        "Small Hops",
        "Small Sunflower",

        "Bean",
        "Cucumber",
        "Herb",
        "Pea",
        "Gourd",
        "Asparagus",
        "Corn",
        "Pumpkin",
        "Rhubarb",
        "Hops",
        "Sunflower",

        "Large Bean",
        "Large Cucumber",
        "Large Herb",
        "Large Pea",
        "Large Gourd",
        "Large Asparagus",
        "Large Corn",
        "Large Pumpkin",
        "Large Rhubarb",
        "Large Hops",
        "Large Sunflower",

        "Common Mushroom",
        "Red Button Mushrooms",
        "White Button Mushrooms",
        "Oyster Mushroom",
        "Fly Agaric Mushroom",
        "Portabello Mushroom",
        "Aglow Mushroom",
        "Shitake Mushrooms",
        "Puffball Mushroom",
        "Ocher Mushroom",
        "Morel Mushroom",
        "Milkcap Mushrooms",
        "Periwinkle Mushrooms",
        "Truffles",
        "Toadstool Mushroom",
        "Maitake Mushroom",
        "Enoki Mushroom",
        "Clamshell Mushroom",
        "Hedgehog Mushroom",
        "Chanterelle Mushroom",
        "Wood Ear Mushroom",
        "Lawyer's Wig Mushroom",
        "Bluecap Mushroom",
        "Fool's Mushroom",
        "Lantern Mushroom",
        "False Morel Mushroom",
        "Lions Mane Mushroom",
        "Indigo Milkcap Mushroom",
        "Stinkhorn Mushroom",
        "Bleeding Tooth Mushroom",
        "Amethyst Deciever Mushroom",
        "Veiled Lady Mushroom",
        "Dog Stinkhorn Mushroom",
        "Turkey Tail Mushroom",
        "Devil Cigar Mushroom",
        "Brain Mushroom",
        "Agaric Mushroom",
        "Scarlet Caterpilarclub"
    };

    /// <summary>
    /// Exact names of manure, meat, animal products, cheeses, sea catches and cooked dishes that
    /// count as compostable.
    /// </summary>
    List<string> Compost_ListOf_QualityPotassium = new List<string>()
    {
        "Poop",
        "Chicken Manure",
        "Cow Manure",
        "Dog Poop",
        "Dung Ball",
        "Chick Manure",
        "Calf Manure",
        "Horse Manure",

        "Chicken Breast",
        "Raw Steak",
        "Chicken Wing",

        "Bone",

        "Small Mane Hair",
        "Mane Hair",
        "Large Mane Hair",
        "Fine Mane Hair",

        "Small Egg",
        "Egg",
        "Large Egg",
        "Gold Egg",

        "Small Duck Egg",
        "Duck Egg",
        "Large Duck Egg",
        "Gold Duck Egg",

        "Small Horn",
        "Horn",
        "Large Horn",
        "Gold Horn",

        "Small Milk",
        "Milk",
        "Large Milk",
        "Gold Milk",
        "Small Stone Milk",
        "Stone Milk",
        "Large Stone Milk",
        "Gold Stone Milk",
        "Buggy Milk",
        "Large Buggy Milk",
        "Gold Buggy Milk",


        "Cheese",
        "Edam Cheese",
        "Smoked Cheese",
        "Maasdam Cheese",
        "Brie de Melun Cheese",
        "Gouda Cheese",
        "Mozzarella Cheese",
        "Cheddar Cheese",
        "Dorblu Cheese",
        "Boffard Cheese",
        "Gruyere Cheese",
        "Mimolette Cheese",
        "Feta Cheese",
        "Stilton Cheese",
        "Colby-Jack Cheese",
        "Pecorino Cheese",
        "Red Leicester Cheese",
        "Tetilla Cheese",
        "American Cheese",
        "Epoisse Cheese",
        "Neufchatel Cheese",
        "Valencay Cheese",
        "Sage Derby Cheese",
        "Fresh Ricotta Cheese",
        "Morbier Cheese",
        "English Cheddar Cheese",
        "Hickory Smoked Cheese",
        "Graskaas Cheese",
        "Ricotta Cheese",
        "Pepper Cheese",
        "Brie Cheese",
        "Colby Cheese",
        "Swiss Cheese",
        "Roquefort Cheese",
        "Parmesan Cheese",
        "Mascarpone Cheese",
        "Halloumi Cheese",
        "Cream Cheese",

        "Small Shell",
        "Trout",
        "Pike",
        "Walleye",
        "Largemouth Bass",
        "Perch",
        "Crappie",
        "Grayling",
        "Salmon",
        "Catfish",
        "Rainbow Trout",
        "Snail",
        "Shark",
        "Anglerfish",
        "Octopus",
        "Shrimp",
        "Eel",
        "Crab",
        "Lobster",
        "Sponge",
        "Squid",
        "Puffer",
        "Sawfish",
        "Turtle",
        "Seahorse",
        "Shell",
        "Cerith",
        "Conch",
        "Clam",
        "Pearl",
        "Pearls",
        "Starfish",
        "Ancient Shell",
        "Sea Cone",
        "Hammerhead",
        "Moonfish",
        "Angelfish",

        "Small Shrimp",
        "Shrimp",
        "Large Shrimp",
        "Mantis Shrimp",
        "Pistol Shrimp",
        "Pink Shrimp",
        "Small Snail",
        "Snail",
        "Large Snail",
        "Sea Snail",
        "Small Salmon",
        "Salmon",
        "Large Salmon",
        "Chinook Salmon",
        "Sockeye Salmon",
        "Small Squid",
        "Squid",
        "Large Squid",
        "Firefly Squid",
        "Stubby Squid",
        "Vampire Squid",
        "Small Octopus",
        "Octopus",
        "Large Octopus",
        "Dumbo Octopus",
        "Mimic Octopus",
        "Seven-Arm Octopus",
        "Blue-Ringed Octopus",
        "Coconut Octopus",
        "Smoothskin Octopus",
        "Giant Octopus",
        "Blanket Octopus",
        "Pygmy Octopus",
        "Two-Spot Octopus",
        "Vampire Squid",
        "Day Octopus",
        "Reef Octopus",
        "Umbrella Octopus",
        "Ruby Octopus",
        "Small Crab",
        "Crab",
        "Large Crab",
        "Small Clam",
        "Clam",
        "Large Clam",
        "Giant Clam",
        "Giant Sea Clam",
        "Small Shark",
        "Shark",
        "Large Shark",
        "Goblin Shark",
        "Bull Shark",
        "Great White Shark",
        "Leopard Shark",
        "Reef Shark",
        "Angel Shark",
        "Whale Shark",
        "Mako Shark",

        "Hotcakes",
        "Kings Ramen",
        "Cabbage Rolls",
        "Cast Iron Cinnabuns",
        "Fruit Sando",
        "Kawaii Bento Box",
        "Onion Ring Burger",
        "Cedar Planked Salmon",
        "Smore",
        "Spring Salad",
        "Takoyaki",
        "Loaded Baked Potato",
        "Bagel and Lox",
        "Ants on a Log",
        "Eggs Benedict",
        "Apple Pie Overnight Oats",
        "Dessert Pizza",
        "Corn Cob",
        "Beef Pot Roast",
        "Cherry Tart",
        "Pumpkin Bread",
        "Ultimate Banana Split",
        "Mac n Pickle",
        "Sloppy Joe",
        "Meatball Soup",
        "Blossom Rolls",
        "Quiche",
        "Haggis",
        "Lobster Bisque",
        "Avocado Toast",
        "Honey Muffin",
        "Roasted Grape Crostini",
        "Worms n Dirt",
        "Barbeque Bun",
        "Wild Mushroom Soup",
        "Sashimi Platter",
        "Nachos",
        "Salty Chocolate Protein Popcorn",
        "Coffee Crumb Cake",
        "Deviled Egg Caviar",
        "Grilled Cheese with Berries",
        "Calamari",
        "Deep Dish Pizza",
        "Baby Back Ribs",
        "Taiyaki Ice Cream",
        "Butter Garlic Crab",
        "Sea Urchin Risotto",
        "Pineapple Boat Fruit Salad",
        "Chicken Curry",
        "Teriyaki Jerky",
        "Fish Sticks and Tartar Sauce",
        "Bratwurst and Sauerkraut",
        "Boston Creme Doughnut",
        "Buttery Soft Pretzel",
        "Foot-long Chili Cheese Dog",
        "Fruit Crepe",
        "Stone Pot Bibimbap",
        "Poutine",
        "Taco Salad",
        "Sweet Potato Fries with Aioli Dip",
        "Borscht",
        "Egg Salad Sandwich",
        "Lasagna",
        "Candy Apple",
        "Beef Stew",
        "Mashed Potatoes and Gravy",
        "Jalapeno Popper",
        "Zaru Soba",
        "Kim Chi",
        "Shrimp Lettuce Wrap",
        "Hardshell Taco",
        "Falafel and Hummus",
        "Tempura",
        "Garlic Bread",
        "Broccoli and Cheese Soup",
        "High Protein Chocolate Brownies",
        "Crispy Chicken Burger",
        "Peach Cobbler",
        "Filet Mignon",
        "Mushroom Bun Burger",
        "Chicken Cordon Bleu",
        "Wedding Cake",
        "Birds Nest Cake",
        "Cherry Blossom Petit Fours",
        "Tako Tamago",
        "Moo Cupcake",
        "Festive Cake",
        "Hot Chocolate",
        "Decorate Loaf",
        "Kiwi Watermelon Creampop",
        "Fortune Cookie",
        "Baked Cornucopia",
        "Mimic Cake",
        "Killer Ramen",
        "Tuna Cucumber Boat",
        "Cucumber Roll Ups",
        "Cucumber Mint Sorbet",
        "Salmon Tartare",
        "Fish and Chips",
        "Dragon Fruit Salad",
        "Pistachio Ice Cream Cone Cake",
        "Pastrami Sandwich",
        "Beer Can Chicken",
        "Cherry Pie",
        "Cajun Crawfish Boil",
        "Artisanal Cheese Platter",
        "Turducken",
        "Maple Taffy on Snow",
        "Groundhog Cake",
        "Pig Roast",
        "Blood Orange Souffle",
        "Schezwan Noodle Sandwich",
        "Scrambled Egg Toast",
        "Coconut Acai Bowl",
        "Roast Chicken",
        "Grilled Fish Skewer",
        "Veggies and Herb Dip",
        "Cheese Cake",
        "Potato Salad",
        "Bacon Lettuce Tomato",
        "Creme Brulee",
        "Spinach Dip Bread Bowl",
        "Orange Ginger Chicken",
        "Beer Battered Fish Burger",
        "Greek Salad",
        "Buche de Noel",
        "Lumberjack Breakfast",
        "Waffle Ice Cream Sandwich",
        "Lemon Meringue Pie",
        "Chicken Noodle Soup",
        "Egg in the Basket",
        "Sushi Taco",
        "Clams Casino",
        "Banana Cream Pie",
        "Peanut Butter Brittle",
        "Creamy Spinach Tortellini",
        "Plum Pudding",
        "Sticky Rice",
        "Perogies",
        "Chocolate Chip Cookies",
        "Gyoza",
        "Escargots a la Bourguignonne",
        "Okonomiyaki",
        "Mini Sugar Doughnuts",
        "Bannock and Raspberry Jam",
        "Cinnamon French Toast",
        "Creamy Cucumber Salad",
        "Crab Rangoon",
        "Fish Cakes",
        "Birthday Cake",
        "Clubhouse Sandwich",
        "Lobster Tail Dinner",
        "Carrot Cake",
        "Ceviche",
        "Temaki Roll",
        "Galaxy Nicecream",
        "Spaghetti Bolognese",
        "Tapas",
        "Pho",
        "Couscous",
        "Chicken Pot Pie",
        "Scotch Egg",
        "Cranberry Cheese Ball",
        "Fettuccine Alfredo",
        "Mexican Burrito",
        "Mini Burgers",
        "Seafood Paella",
        "Bacon Wrapped Dates",
        "Breakfast Burger",
        "Vegetable Stir Fry",
        "Stuffed Eggplant",
        "Summer Rolls",
        "Kebab with Tzatziki Sauce",
        "Beef Wellington",
        "Thai Green Papaya Salad",
        "Clam Chowder",
        "Barbeque Chicken Wings",
        "Assorted Nigiri Sushi",
        "Broken Glass Jello",
        "Giant Cinnamon Roll",
        "Candied Fish",
        "French Onion Soup",
        "Gnocchi",
        "Poke Bowl",
        "Harvest Salad",
        "Stuffed Pumpkin",
        "Witch Finger Cookies",
        "Squid Ink Ramen",
        "Cranberry and Brie Sandwich",
        "Pumpkin Pie",
        "Pizza Monkey Bread",
        "Milk Cookie Cake",
        "Geode Wedding Cake",
        "Galaxy Mirror Cake",
        "Strawberry Layer Cake",
        "Turkish Delight",
        "Blueberry Pie",
        "Ratatouille",
        "Peking Duck with Five Spice Glaze",
        "Mochi Ice Cream",
        "Apple Strudel",
        "Honey Roast Lamb Rack",
        "Croissant",
        "Goddess Bowl",
        "Cat Cream",
        "Deep Fried Chocolate Bar",
        "Chewy Coconut Cookies",
        "Century Egg",
        "Trash Can Nachos",
        "Matcha Milk Bread Turtle",
        "Ocean Cake"
    };

    /// <summary>
    /// Exact names of berries, tree fruit, grapes, olives and melon-type crops in their sizes that
    /// count as compostable.
    /// </summary>
    List<string> Compost_ListOf_QualityPhosphorus = new List<string>()
    {
        "Blueberry",
        "Raspberry",
        "Blackberry",
        "Blackcurrant",
        "Redcurrant",
        "Elderberry",
        "Haskap Berries",
        "Cranberries",
        "Cloudberries",
        "Huckleberries",
        "Buffaloberries",
        "Salmonberry",
        "Passionfruit",
        "Sea Buckthorn",
        "Gooseberries",
        "Acai Berries",
        "Goji Berries",
        "Saskatoon Berries",

        "Small Strawberry",
        "Strawberry",
        "Large Strawberry",

        "Apple",
        "Lemon",
        "Pineapple",
        "Kiwi",
        "Dragon Fruit",
        "Cherries",
        "Plum",
        "Pear",
        "Avocado",
        "Lime",
        "Apricot",
        "Cocoa Beans",
        "Orange",
        "Blood Orange",
        "Mandarin Orange",
        "Bananas",
        "Acai Berries",
        "Crab Apple",
        "Coconut",
        "Date",
        "Durian",
        "Fig",
        "Goji Berries",

        "Grapefruit",
        "Guava",
        "Lychee",
        "Mango",
        "Papaya",
        "Peach",
        "Starfruit",
        "Tamarind",
        "Chokecherries",
        "Mulberry",
        "Saskatoon Berries",
        "Pomegranite",
        "Starapple",
        "Jackfruit",
        "Cherimoya",
        "Buddhas Hand",
        "Rambutan",
        "Nectarine",

        "Green Olives",
        "Black Olives",
        "Red Grapes",
        "Green Grapes",
        "Purple Grapes",

        "Granny Smith Apple",
        "Golden Delicious Apple",
        "Fuji Apple",
        "Sugarapple",
        "Persimmon",

        "Small Cantaloupe",
        "Small Watermelon",
        "Small Strawberry",
        "Small Honeydew Melon",

        "Cantaloupe",
        "Watermelon",
        "Strawberry",
        "Honeydew Melon",

        "Large Cantaloupe",
        "Large Watermelon",
        "Large Strawberry",
        "Large Honeydew Melon"
    };

    /// <summary>
    /// Sets value from durability scaled by a modifier chosen by itemName's position in the
    /// inventory's fish lists. If durabilityAmt is 0 or below, value is left as it was.
    /// Precondition: inv has been set, because nothing here refetches it.
    /// </summary>
    public void CalculateValue()
    {
        // Names found in none of the fish lists keep a modifier of 1, so their value depends on
        // durability alone.
        var tempSpecialModifier = 1f;
        // Each position further down a list adds 0.01 to that list's base; index 4 of the medium
        // list gives 1.5 + 0.04 = 1.54.
        var tempFloat = 0.01f;
        var tempList = inv.ReturnList_ListOf_NormalFish_Small();
        for (var i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Equals(itemName))
            {
                // Every matching index overwrites the modifier, so within one list the last match
                // wins, and later lists in this method override earlier ones for a name they
                // share.
                tempSpecialModifier = 1 + tempFloat * i;
            }
        }
        tempList = inv.ReturnList_ListOf_NormalFish_Medium();
        for (var i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Equals(itemName))
            {
                tempSpecialModifier = 1.5f + tempFloat * i;
            }
        }
        tempList = inv.ReturnList_ListOf_NormalFish_Large();
        for (var i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Equals(itemName))
            {
                tempSpecialModifier = 2 + tempFloat * i;
            }
        }
        // Rare fish start from the highest base, 3; index 10 gives 3.1.
        tempList = inv.ReturnList_ListOf_RareFish();
        for (var i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Equals(itemName))
            {
                tempSpecialModifier = 3 + tempFloat * i;
            }
        }
        tempList = inv.ReturnList_ListOf_FishWithWeight_Small();
        for (var i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Equals(itemName))
            {
                // Fish that carry weight use lower bases (0.5, 1, 1.5) than the plain fish lists
                // (1, 1.5, 2).
                tempSpecialModifier = 0.5f + tempFloat * i;
            }
        }
        tempList = inv.ReturnList_ListOf_FishWithWeight_Medium();
        for (var i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Equals(itemName))
            {
                tempSpecialModifier = 1 + tempFloat * i;
            }
        }
        tempList = inv.ReturnList_ListOf_FishWithWeight_Large();
        for (var i = 0; i < tempList.Count; i++)
        {
            if (tempList[i].Equals(itemName))
            {
                tempSpecialModifier = 1.5f + tempFloat * i;
            }
        }

        // With both amounts positive, value is their sum times the modifier, truncated toward
        // zero: 30 and 50 with 1.54 give 80 × 1.54 = 123.2, stored as 123.
        if (durabilityAmt > 0 && durabilityAmtMax > 0)
        {
            value = (int)((durabilityAmt + durabilityAmtMax) * tempSpecialModifier);
            return;
        }
        // With only the current amount positive, it is doubled instead: 30 × 2 × 1.54 = 92.4,
        // stored as 92.
        if (durabilityAmt > 0)
        {
            value = (int)(durabilityAmt * 2f * tempSpecialModifier);
            return;
        }


    }

    /// <summary>
    /// Derives item properties from a name through a fixed sequence of substring and exact checks.
    /// Blocks later in the sequence overwrite what earlier ones set, and the final dictionary step
    /// overwrites value, description, stack limit, food flag, heal amounts, bar flag and second
    /// description. Contains and Equals here are case-sensitive ordinal tests.
    /// </summary>
    public void setExtraItemInfo(string tempItemName)
    {
        // Only these five fields are reset at the start. Every other field keeps its earlier value
        // unless a later rule writes it, so calling this twice with different names can carry
        // flags from the first name into the second.
        isFish = false;
        maxStackAmt = 99;
        foodCategory = 0;
        canBeGifted = true;
        canCompact = false;

        // Substring matches, so any name holding one of these words becomes compactable, for
        // example every shell, clam or manure variant.
        if (tempItemName.Contains("Old Boot") ||
          tempItemName.Contains("Bat Wing") ||
          tempItemName.Contains("Bone") ||
          tempItemName.Contains("Seeds") ||
          tempItemName.Contains("Old Boot") ||
          tempItemName.Contains("Nut") ||
          tempItemName.Contains("Shell") ||
          tempItemName.Contains("Cerith") ||
          tempItemName.Contains("Conch") ||
          tempItemName.Contains("Clam") ||
          tempItemName.Contains("Pearl") ||
          tempItemName.Contains("Soda") ||
          tempItemName.Contains("Bottled Water") ||
          tempItemName.Contains("Battery") ||
          tempItemName.Contains("Supercell") ||
          tempItemName.Contains("Poop") ||
          tempItemName.Contains("Manure") ||
          tempItemName.Contains("Dung"))
        {
            canCompact = true;
        }
        else if (tempItemName.Contains("Small Horse Shoe") ||
               tempItemName.Contains("Horse Shoe") ||
               tempItemName.Contains("Large Horse Shoe") ||
               tempItemName.Contains("Lucky Horse Shoe"))
        {
            canCompact = true;
        }

        // Exact match only: the potion cannot be shipped or gifted, while other names containing
        // "Potion" are untouched.
        if (tempItemName.Equals("Magic Potion"))
        {
            rejectShipping = true;
            canBeGifted = false;
        }



        // "Axe" also matches every "Pickaxe" name, while Torch needs the exact name.
        if (tempItemName.Contains("Pickaxe") ||
           tempItemName.Contains("Axe") ||
           tempItemName.Contains("Scythe") ||
           tempItemName.Contains("Hoe") ||
           tempItemName.Contains("Watering Can") ||
           tempItemName.Equals("Torch")
           )
        {
            hasSpecialAbility = true;
        }

        if (tempItemName.Contains("Gemstone") ||
                   tempItemName.Contains("Golden Straw") ||
                     tempItemName.Contains("Slimy Tractor Oil")
                     || tempItemName.Contains("Starting Gun")
           )
        {
            isKeyItem = true;
        }

        // These dishes and Crab Apple contain fish words such as "Crab", "Salmon", "Lobster" or
        // "Shrimp", so they are excluded before the substring fish test would give them fish
        // stats.
        if (!tempItemName.Equals("Lobster Bisque") &&
             !tempItemName.Equals("Butter Garlic Crab") &&
             !tempItemName.Equals("Cedar Planked Salmon") &&
             !tempItemName.Equals("Lobster Tail Dinner") &&
             !tempItemName.Equals("Crab Rangoon") &&
             !tempItemName.Equals("Salmon Tartare") &&
             !tempItemName.Equals("Shrimp Lettuce Wrap") &&
             !tempItemName.Equals("Crab Apple")
            )
        {
            // Fish
            if (tempItemName.Contains("Trout") ||
            tempItemName.Contains("Pike") ||
            tempItemName.Contains("Walleye") ||
            tempItemName.Contains("Largemouth Bass") ||
            tempItemName.Contains("Perch") ||
            tempItemName.Contains("Crappie") ||
            tempItemName.Contains("Grayling") ||
            tempItemName.Contains("Salmon") ||
            tempItemName.Contains("Catfish") ||
            tempItemName.Contains("Snail") ||
            tempItemName.Contains("Shark") ||
            tempItemName.Contains("Anglerfish") ||
            tempItemName.Contains("Octopus") ||
            tempItemName.Contains("Shrimp") ||
            tempItemName.Contains("Eel") ||
            tempItemName.Contains("Crab") ||
            tempItemName.Contains("Lobster") ||
            tempItemName.Contains("Squid") ||
            tempItemName.Contains("Puffer") ||
            tempItemName.Contains("Sawfish") ||
            tempItemName.Contains("Turtle") ||
            tempItemName.Contains("Seahorse") ||
            tempItemName.Contains("Moonfish") ||
            tempItemName.Contains("Angelfish") ||
            tempItemName.Contains("Hammerhead")
            )
            {
                // Fish heal 25 HP and 25 energy, are worth 25 and sit in food category 5. They
                // also gain weight and length, and isFish later stops SetDurabilityImage2 from
                // drawing bars.
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                value = 25;
                foodCategory = 5;
                isFish = true;
                hasWeight = true;
                hasLength = true;
            }
        }

        // The test is case-sensitive, so only names with a capital "Nut" qualify; these heal 50
        // and 50 and are worth 100.
        if (tempItemName.Contains("Nut"))
        {
            isFood = true;
            healHPAmt = 50;
            healEnergyAmt = 50;
            value = 100;
            foodCategory = 5;
        }


        // Names containing "Seed" or "Ramen" skip the whole crop, fruit and herb section. Seed
        // packets get their values from the seed rules further down.
        if (!tempItemName.Contains("Seed") && !tempItemName.Contains("Ramen"))
        {
            if (inv == null)
            {
                inv = GameLoopHelper.inst.GetInventory();
            }


            // The crop groups form an else-if chain, so only the first matching group applies.
            // Wild Root comes first and is the only crop group placed in food category 5.
            if (IsQualifiedItem(tempItemName, "Wild Root"))
            {
                isFood = true;
                healHPAmt = 20;
                healEnergyAmt = 20;
                canBeSeeds = true;
                foodCategory = 5;

            }
            //LEAFY, PLUMP, ROOTED, FIBROUS
            else if (IsQualifiedItem(tempItemName, "Leafy", "Rooted", "Plump", "Fibrous"))
            {
                // This group sets no foodCategory, so the item keeps the value from the reset or
                // from an earlier block.
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;

            }

            // LEAFY GREENS
            else if (IsQualifiedItem(tempItemName, "Broccoli", "Lettuce", "Celery"))
            {
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 1;

            }
            else if (IsQualifiedItem(tempItemName, "Spinach", "Bok Choy", "Cauliflower", "Kale", "Cabbage", "Kohlrabi", "Dinosaur Kale"))
            {
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 1;

            }

            // Root Crops
            else if (IsQualifiedItem(tempItemName, "Carrot", "Potato", "Onion"))
            {
                // "Small Sweet Potato" skips this group, because it neither equals "Potato" nor
                // contains "Small Potato", and is caught by the next group instead; both groups
                // give category 2.
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 2;

            }
            else if (IsQualifiedItem(tempItemName, "Turnip", "Sweet Potato", "Garlic", "Radish", "Beet", "Ginger"))
            {
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 2;

            }

            else if(IsQualifiedItem(tempItemName, "Icy Root"))
            {
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 2;
            }

            // Fruit
            else if (IsQualifiedItem(tempItemName, "Tomato", "Zucchini", "Bell Pepper"))
            {
                // Category 3 covers the tomato, pepper and melon crops. "Cherry Tomato" falls
                // through to the second fruit group because it is neither "Tomato" nor prefixed by
                // a size word.
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 3;

            }
            else if (IsQualifiedItem(tempItemName, "Cantaloupe", "Squash", "Chili Pepper", "Watermelon", "Eggplant",
                                     "Artichoke", "Cherry Tomato", "Strawberry", "Honeydew Melon", "Jalapeno Pepper"))
            {
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 3;

            }
            // Vine vegetables
            else if (IsQualifiedItem(tempItemName, "Bean", "Cucumber", "Herb"))
            {
                // Vine crops and grains share food category 4.
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 4;

            }
            else if (IsQualifiedItem(tempItemName, "Pea", "Gourd", "Asparagus", "Corn", "Pumpkin", "Rhubarb", "Hops", "Sunflower"))
            {
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 4;

            }
            // Grain
            else if (IsQualifiedItem(tempItemName, "Rice", "Wheat", "Barley", "Rye", "Oats", "Millet"))
            {
                isFood = true;
                healHPAmt = 25;
                healEnergyAmt = 25;
                canBeSeeds = true;
                foodCategory = 4;

            }

            // Cut in half
            if (tempItemName.Contains("Small "))
            {
                // Any name containing "Small " has its heal amounts halved and truncated, so a
                // small crop at 25 heals 12 HP and 12 energy.
                healHPAmt = (int)(healHPAmt * 0.5f);
                healEnergyAmt = (int)(healEnergyAmt * 0.5f);
            }

            // Fruit
            if (!tempItemName.Contains("Sapling"))
            {
                // "Apple" is tested as a substring, so Crab Apple, Granny Smith Apple and similar
                // names match. Pineapple's lowercase "apple" does not match that test, so it needs
                // its own exact check. Matches get 40/40, value 50, category 4 and lose
                // canBeSeeds.
                if (tempItemName.Contains("Apple") ||
                    tempItemName.Equals("Blueberry") ||
                    tempItemName.Equals("Lemon") ||
                    tempItemName.Equals("Pineapple") ||
                    tempItemName.Equals("Raspberry") ||
                    tempItemName.Equals("Kiwi") ||
                    tempItemName.Equals("Dragon Fruit") ||
                    tempItemName.Equals("Cherries") ||
                    tempItemName.Equals("Plum") ||
                    tempItemName.Equals("Pear") ||
                    tempItemName.Equals("Avocado") ||
                    tempItemName.Equals("Lime") ||
                    tempItemName.Equals("Apricot") ||
                    tempItemName.Equals("Apricot") ||
                    tempItemName.Equals("Red Grapes") ||
                    tempItemName.Equals("Green Grapes") ||
                    tempItemName.Equals("Purple Grapes") ||
                    tempItemName.Equals("Cocoa Beans") ||
                    tempItemName.Equals("Orange") ||
                    tempItemName.Equals("Blood Orange") ||
                    tempItemName.Equals("Mandarin Orange") ||
                    tempItemName.Equals("Banana") ||
                    tempItemName.Equals("Acai Berries") ||

                    tempItemName.Equals("Blackberry") ||
                    tempItemName.Equals("Blackcurrant") ||
                    tempItemName.Equals("Redcurrant") ||
                    tempItemName.Equals("Crab Apple") ||
                    tempItemName.Equals("Coconut") ||
                    tempItemName.Equals("Date") ||
                    tempItemName.Equals("Durian") ||
                    tempItemName.Equals("Fig") ||
                    tempItemName.Equals("Goji Berries") ||
                    tempItemName.Equals("Elderberry") ||
                    tempItemName.Equals("Grapefruit") ||
                    tempItemName.Equals("Guava") ||
                    tempItemName.Equals("Lychee") ||
                    tempItemName.Equals("Mango") ||
                    tempItemName.Equals("Papaya") ||
                    tempItemName.Equals("Peach") ||
                    tempItemName.Equals("Starfruit") ||
                    tempItemName.Equals("Tamarind") ||
                    tempItemName.Equals("Haskap Berries") ||
                    tempItemName.Equals("Chokecherries") ||
                    tempItemName.Equals("Cranberries") ||
                    tempItemName.Equals("Mulberry") ||
                    tempItemName.Equals("Cloudberries") ||
                    tempItemName.Equals("Gooseberries") ||
                    tempItemName.Equals("Huckleberries") ||
                    tempItemName.Equals("Saskatoon Berries") ||
                    tempItemName.Equals("Buffaloberries") ||
                    tempItemName.Equals("Salmonberry") ||
                    tempItemName.Equals("Pomegranite") ||
                    tempItemName.Equals("Starapple") ||
                    tempItemName.Equals("Sugarapple") ||
                    tempItemName.Equals("Jackfruit") ||
                    tempItemName.Equals("Cherimoya") ||
                    tempItemName.Contains("Buddah") ||
                    tempItemName.Equals("Passionfruit") ||
                    tempItemName.Equals("Rambutan") ||
                    tempItemName.Equals("Nectarine") ||
                    tempItemName.Equals("Persimmon") ||
                    tempItemName.Equals("Sea Buckthorn")
                    )
                {

                    isFood = true;
                    healHPAmt = 40;
                    healEnergyAmt = 40;
                    canBeSeeds = false;
                    value = 50;
                    foodCategory = 4;
                    isFruit = true;
                }
            }

            // Herbs are both fuel and food, heal 35 and 35, are worth 25 and cannot be seeds.
            // Chives and Wild Herb are matched as substrings, the rest by exact name.
            if (tempItemName.Contains("Wild Herb") ||
                tempItemName.Contains("Chives") ||
                tempItemName.Equals("Parsley") ||
                tempItemName.Equals("Dill") ||
                tempItemName.Equals("Basil") ||
                tempItemName.Equals("Mint") ||
                tempItemName.Equals("Cilantro") ||
                tempItemName.Equals("Oregano") ||
                tempItemName.Equals("Thyme") ||
                tempItemName.Equals("Rosemary") ||
                tempItemName.Equals("Saffron") ||
                tempItemName.Equals("Lemongrass") ||
                tempItemName.Equals("Sage") ||
                tempItemName.Equals("Tarragon") ||
                tempItemName.Equals("Chervil") ||
                tempItemName.Equals("Mustard") ||
                tempItemName.Equals("Lavender") ||
                tempItemName.Equals("Spearmint") ||
                tempItemName.Equals("Arugula") ||
                tempItemName.Equals("Bay Leaf") ||
                tempItemName.Equals("Pappylion") ||
                tempItemName.Equals("Dandylion") ||
                tempItemName.Equals("Fiddlehead"))
            {
                isFuel = true;
                isFood = true;
                healHPAmt = 35;
                healEnergyAmt = 35;
                canBeSeeds = false;
                isHerb = true;
                value = 25;
                foodCategory = 4;
            }

        }

        // all seed commands 

        if (canBeSeeds)
        {
            // canBeSeeds is not reset at the top, so a value left from before this call also makes
            // the current name the vegetable.
            vegetable = tempItemName;

        }
        // Seed packets are worth 10 and cannot themselves be seeds.
        if (tempItemName.Contains("Seeds"))
        {
            canBeSeeds = false;
            value = 10;
        }
        if (tempItemName.Contains("Seeds"))
        {
            string tempNewName = tempItemName;
            // The crop name is what remains after removing " Seeds": "Carrot Seeds" becomes
            // "Carrot". Replace removes every occurrence of that text.
            tempNewName = tempNewName.Replace(" Seeds", "");
            vegetable = tempNewName;
        }


        // "Milker" contains "Milk", so the inner check keeps that tool from becoming food. Egg and
        // Honey need exact names here.
        if (tempItemName.Contains("Milk") ||
         tempItemName.Equals("Egg") ||
         tempItemName.Equals("Honey"))
        {
            if (!tempItemName.Equals("Milker"))
            {
                isFood = true;
                healHPAmt = 35;
                healEnergyAmt = 35;
                canBeSeeds = false;
                value = 30;
                foodCategory = 5;
            }
        }



        // Candy Apple reaches this block after the fruit rules, so its final stats are 30 HP, 15
        // energy and value 30.
        if (tempItemName.Contains("Candy Ant") ||
             tempItemName.Contains("Candy Apple") ||
             tempItemName.Contains("Cactus Meat"))
        {
            isFood = true;
            healHPAmt = 30;
            healEnergyAmt = 15;
            canBeSeeds = false;
            value = 30;
            foodCategory = 5;
        }

        // Retro Rock Candy also contains "Rock Candy" and passes here first; its own block further
        // down replaces these numbers.
        if (tempItemName.Contains("Rock Candy") ||
            tempItemName.Contains("Bat Gummy") ||
            tempItemName.Contains("Maple Syrup") ||
            tempItemName.Contains("Sugarstone") ||
            tempItemName.Contains("Algae") ||
            tempItemName.Contains("Sea Grapes") ||
             tempItemName.Contains("Nori")
            )
        {
            isFood = true;
            healHPAmt = 25;
            healEnergyAmt = 25;
            canBeSeeds = false;
            value = 30;
            foodCategory = 5;
        }

        // Ramen names pass here but are overwritten by the next Ramen block, which ends at 50/50,
        // value 30, category 6.
        if (tempItemName.Contains("Pizza") ||
            tempItemName.Contains("Gummy Worms") ||
            tempItemName.Contains("Slime Pudding") ||
            tempItemName.Contains("Slimecream") ||
            tempItemName.Contains("Slimepop") ||
            tempItemName.Contains("Ramen") ||
            tempItemName.Contains("Cookie"))
        {
            isFood = true;
            healHPAmt = 30;
            healEnergyAmt = 30;
            canBeSeeds = false;
            value = 30;
            foodCategory = 5;
        }

        // Sandwiches, pancakes, waffles and fried chicken share 30/30, value 30, category 5.
        // Waffle Maker is turned back into a non-food further down.
        if (tempItemName.Contains("Hotcakes") ||
            tempItemName.Contains("Pancakes") ||
            tempItemName.Contains("Waffle") ||
            tempItemName.Contains("Fried Chicken") ||
            tempItemName.Contains("Buffalo Wing") ||
            tempItemName.Contains("B.L.T") ||
            tempItemName.Contains("Egg Salad Sandwich") ||
            tempItemName.Contains("Sandwich"))
        {
            isFood = true;
            healHPAmt = 30;
            healEnergyAmt = 30;
            canBeSeeds = false;
            value = 30;
            foodCategory = 5;
        }
        // Meat and chicken cuts heal 25 and 25 and are worth 25, without touching canBeSeeds.
        if (tempItemName.Contains("Meat") ||
          tempItemName.Contains("Chicken Leg") ||
          tempItemName.Contains("Chicken Breast"))
        {
            isFood = true;
            healHPAmt = 25;
            healEnergyAmt = 25;
            value = 25;
            foodCategory = 5;
        }

        // Cooked Vegetables and Vegetable Stew pass here too, but a later block changes their
        // energy heal to 5 and their category to 5.
        if (tempItemName.Contains("Ramen") ||
            tempItemName.Contains("Cooked Vegetables") ||
            tempItemName.Contains("Vegetable Stew"))
        {
            isFood = true;
            healHPAmt = 50;
            healEnergyAmt = 50;
            value = 30;
            foodCategory = 6;
        }



        // Seaweed is set here and again by the Kelp and Seaweed block, so its final numbers are 10
        // HP, 15 energy and value 10.
        if (tempItemName.Contains("Seaweed"))
        {
            isFuel = true;
            isFood = true;
            healHPAmt = 10;
            healEnergyAmt = 10;
            canBeSeeds = false;
            value = 5;
            foodCategory = 5;
        }

        // Names with "Truffles" are handled by the next block; a name holding both words would end
        // with the truffle values because that block runs second.
        if (tempItemName.Contains("Mushroom"))
        {
            isFood = true;
            healHPAmt = 20;
            healEnergyAmt = 10;
            canBeSeeds = false;
            value = 15;
            foodCategory = 5;
        }

        if (tempItemName.Contains("Truffles"))
        {
            isFood = true;
            healHPAmt = 50;
            healEnergyAmt = 15;
            canBeSeeds = false;
            value = 120;
            foodCategory = 5;
        }
        // Tree-sourced sweets are worth 50 and double drop from logging.
        if (tempItemName.Contains("Bark Fudge") ||
           tempItemName.Contains("Toffee Bark"))
        {
            isFood = true;
            healHPAmt = 30;
            healEnergyAmt = 50;
            canBeSeeds = false;
            value = 50;
            foodCategory = 5;
            canDoubleDropLogging = true;
        }


        // Lumber is fuel worth 40; Log names are fuel worth 3 that can be sawed or put in the
        // furnace.
        if (tempItemName.Contains("Lumber"))
        {
            isFuel = true;
            value = 40;
            canDoubleDropLogging = true;
        }

        if (tempItemName.Contains("Log"))
        {
            isFuel = true;
            value = 3;
            canSaw = true;
            canFurnace = true;
            canDoubleDropLogging = true;
        }

        // Exact tree products that are fuel and double drop from logging. Maple Syrup also keeps
        // the food stats set earlier.
        if (tempItemName.Equals("Resin") ||
           tempItemName.Equals("Cork") ||
           tempItemName.Equals("Bark") ||
           tempItemName.Equals("Treesap") ||
           tempItemName.Equals("Maple Syrup") ||
           tempItemName.Equals("Moss"))
        {
            canDoubleDropLogging = true;
            isFuel = true;
        }

        if (tempItemName.Contains("Sapling"))
        {
            isFuel = true;
        }

        // Plant Material is worth 3 and Plant Fibre 1; both burn as fuel.
        if (tempItemName.Contains("Plant Material"))
        {
            value = 3;
            isFuel = true;
        }

        if (tempItemName.Contains("Plant Fibre"))
        {
            value = 1;
            isFuel = true;
        }

        // Runs after the Rock Candy block, so Retro Rock Candy ends at 30 HP, 50 energy, value 50,
        // with double mining drops.
        if (tempItemName.Contains("Retro Rock Candy"))
        {
            isFood = true;
            healHPAmt = 30;
            healEnergyAmt = 50;
            canBeSeeds = false;
            value = 50;
            foodCategory = 5;
            canDoubleDropMining = true;
        }

        if (tempItemName.Contains("Bomb") ||
            tempItemName.Contains("Firework") ||
            tempItemName.Contains("Dynamite"))
        {
            // "Barley Bombs" is an artisan food whose name contains "Bomb", so it is excluded from
            // the explosive value and drop rule.
            if (!tempItemName.Equals("Barley Bombs"))
            {
                value = 25;
                canDoubleDropMining = true;
            }
        }

        // Coal needs an exact name, so compound names containing "Coal" are not treated as furnace
        // fuel here.
        if (tempItemName.Equals("Coal"))
        {
            isFuel = true;
            canFurnace = true;
            value = 3;
            canDoubleDropMining = true;
        }

        // Case-sensitive, so "Sandstone" and "Sugarstone" are not caught; Sandstone gets the same
        // values through its own exact check. Stone Milk passes here, but the drink block later
        // sets its value to 30.
        if (tempItemName.Contains("Stone"))
        {
            canFurnace = true;
            value = 2;
            canDoubleDropMining = true;
        }

        if (tempItemName.Equals("Sandstone"))
        {
            canFurnace = true;
            value = 2;
            canDoubleDropMining = true;
        }

        if (tempItemName.Contains("Ore"))
        {
            // Every name containing "Ore" double drops from mining; only the listed metals also
            // become furnace-able.
            canDoubleDropMining = true;
            if (tempItemName.Contains("Copper"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Iron"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Silver"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Gold"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Mythril"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Orichalcum"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Aderlium"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Platinum"))
            {
                canFurnace = true;
            }
            else if (tempItemName.Contains("Magnetic"))
            {
                canFurnace = true;
            }
        }
        else
        {
            // Any name without "Ore" reaches this branch. Copper names become worth 50 and Iron
            // names 80, and every such name gets canDoubleDropMining.
            if (tempItemName.Contains("Copper"))
            {
                value = 50;
            }
            else if (tempItemName.Contains("Iron"))
            {
                value = 80;
            }
            canDoubleDropMining = true;
        }

        // Later value rules replace earlier ones, so Blocks at 20 and Clusters at 40 win over the
        // Stone value if a name matches both.
        if (tempItemName.Contains("Blocks"))
        {
            value = 20;
            canDoubleDropMining = true;
        }

        if (tempItemName.Contains("Cluster"))
        {
            canTumble = true;
            canDoubleDropMining = true;
            value = 40;

        }

        // Any name containing "Raw " can go in the tumbler, including food items such as raw meat.
        if (tempItemName.Contains("Raw "))
        {
            canTumble = true;
        }

        // Exact gem names are worth 250 and double drop from mining.
        if (tempItemName.Equals("Diamond") ||
           tempItemName.Equals("Ruby") ||
           tempItemName.Equals("Emerald"))
        {
            value = 250;
            canDoubleDropMining = true;
        }

        if (tempItemName.Contains("Kelp") || tempItemName.Contains("Seaweed"))
        {
            isFuel = true;
            isFood = true;
            healHPAmt = 10;
            healEnergyAmt = 15;
            value = 10;
            foodCategory = 5;
        }

        // Bait creatures are also edible at 10 and 10, worth 5, in category 5.
        if (tempItemName.Contains("Fishing Bait") ||
          tempItemName.Contains("Nightcrawler") ||
          tempItemName.Contains("Juicy Worm") ||
          tempItemName.Contains("Larva") ||
          tempItemName.Contains("Earthworm") ||
          tempItemName.Contains("Caterpillar") ||
          tempItemName.Contains("Red Wiggler") ||
          tempItemName.Contains("Mealworm") ||
          tempItemName.Contains("Maggot") ||
          tempItemName.Contains("Leech") ||
          tempItemName.Contains("Bloodworm") ||
          tempItemName.Contains("Dung Beetle") ||
          tempItemName.Contains("Grasshopper") ||
          tempItemName.Contains("Iridescent Worm"))
        {
            isBait = true;
            isFood = true;
            healHPAmt = 10;
            healEnergyAmt = 10;
            canBeSeeds = false;
            value = 5;
            foodCategory = 5;
        }

        if (tempItemName.Contains("Treasure"))
        {
            value = 500;
        }
        // "Mane Hair" already covers the Small, Large and Fine variants, so every mane hair
        // becomes spinnable fuel.
        if (tempItemName.Contains("Thread") || tempItemName.Contains("Plant Material") ||
          tempItemName.Contains("Small Mane Hair") ||
          tempItemName.Contains("Mane Hair") ||
          tempItemName.Contains("Large Mane Hair") ||
          tempItemName.Contains("Fine Mane Hair"))
        {
            isFuel = true;
            canSpin = true;
        }

        // Golden Thread also matches the Thread rule above; this block adds a fuel amount of 5.
        if (tempItemName.Contains("Golden Thread"))
        {
            isFuel = true;
            canSpin = true;
            fuelAmt = 5;
        }

        if (tempItemName.Contains("Ogre"))
        {
            value = 1;
        }

        if (tempItemName.Contains("Fur"))
        {
            value = 25;
        }

        // Bone names get value 5, which also replaces any earlier value such as 25 from the Fur
        // rule.
        if (tempItemName.Contains("Bone"))
        {
            value = 5;
        }

        // Waste burns for 1 fuel, is worth 0 and cannot be shipped.
        if (tempItemName.Contains("Poop") ||
            tempItemName.Contains("Manure") ||
            tempItemName.Contains("Dung"))
        {
            isFuel = true;
            value = 0;
            rejectShipping = true;
            fuelAmt = 1;
        }

        canCompost = false;
        // Exact-name membership: "Small Carrot" is in the quality nitrogen list and becomes
        // compostable, while "Carrot Seeds" is in no list and stays false.
        if (Compost_ListOf_Nitrogen.Contains(tempItemName) ||
          Compost_ListOf_Potassium.Contains(tempItemName) ||
          Compost_ListOf_Phosphorus.Contains(tempItemName) ||
          Compost_ListOf_QualityNitrogen.Contains(tempItemName) ||
          Compost_ListOf_QualityPotassium.Contains(tempItemName) ||
          Compost_ListOf_QualityPhosphorus.Contains(tempItemName))
        {
            canCompost = true;
        }


        // Milker and Waffle Maker had picked up food flags from substring rules above and are
        // turned back into non-food here.
        if (tempItemName.Equals("Milker"))
        {
            isFood = false;
        }

        if (tempItemName.Contains("Waffle Maker"))
        {
            isFood = false;
        }

        // Cookware needs exact names and is flagged as a cooking container.
        if (tempItemName.Equals("Cooking Pot") ||
            tempItemName.Equals("Frying Pan") ||
            tempItemName.Equals("Pressure Cooker") ||
            tempItemName.Equals("Wok") ||
            tempItemName.Equals("Sauce Pot") ||
            tempItemName.Equals("Bain Marie") ||
            tempItemName.Equals("Crystal Frying Pan") ||
            tempItemName.Equals("Stove Top Oven") ||
            tempItemName.Equals("Fusion Cooker")
            )
        {
            isCookingContainer = true;
        }

        // Seed packets are never edible after this point, whatever earlier blocks set, until the
        // dictionary step runs.
        if (tempItemName.Contains(" Seeds"))
        {
            isFood = false;
        }

        // Final word for these dishes: 50 HP, 5 energy, value 30, category 5.
        if (tempItemName.Contains("Cooked Vegetables") ||
            tempItemName.Contains("Vegetable Stew"))
        {
            isFood = true;
            healHPAmt = 50;
            healEnergyAmt = 5;
            canBeSeeds = false;
            value = 30;
            foodCategory = 5;
        }




        // Refetched because the dictionary step below needs inv even when the crop section was
        // skipped for seeds or ramen.
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        // Milk, soda and bottled water become drinks at 30 HP and 15 energy; this replaces the
        // earlier milk food values. The else-if chain means a milk name never gets the soup flags.
        if (tempItemName.Contains("Milk") ||
           tempItemName.Contains("Soda") ||
           tempItemName.Equals("Bottled Water"))
        {
            if (!tempItemName.Equals("Milker"))
            {
                isDrink = true;
                isFood = true;
                healHPAmt = 30;
                healEnergyAmt = 15;
                canBeSeeds = false;
                value = 30;
                foodCategory = 5;
            }
        }
        else if (tempItemName.Contains("Soup"))
        {
            isSoup = true;
            isFood = true;
            healHPAmt = 30;
            healEnergyAmt = 15;
            canBeSeeds = false;
            value = 30;
            foodCategory = 5;
        }
        else if (tempItemName.Equals("Wine") || tempItemName.Equals("Beer"))
        {
            // Wine and Beer are marked as drinkable food but keep whatever heal amounts and value
            // they already had.
            isDrink = true;
            isFood = true;
        }

        // Interior items and blueprints stack to 1 and cannot be eaten or gifted. The dictionary
        // step can still give them a different stack limit or food flag.
        if (tempItemName.Contains("Interior") || tempItemName.Contains("Blueprint"))
        {
            canBeGifted = false;
            isFood = false;
            isSoup = false;
            maxStackAmt = 1;
        }

        // Tickets are worth 0, burn for 1 fuel and cannot be shipped.
        if (tempItemName.Contains("Arcade Ticket"))
        {
            value = 0;
            isFuel = true;
            fuelAmt = 1;
            rejectShipping = true;
        }

        // Tools can be neither shipped nor gifted. Throwing Ball is handled in the else branch,
        // which also makes it a key item with a special ability.
        if (tempItemName.Contains("Pickaxe") ||
            tempItemName.Contains("Axe") ||
            tempItemName.Contains("Scythe") ||
            tempItemName.Contains("Hoe") ||
            tempItemName.Contains("Watering Can") ||
            tempItemName.Contains("Magnifying Glass") ||
            tempItemName.Equals("Bell") ||
            tempItemName.Contains("Fishing Rod") ||
            tempItemName.Equals("Torch") ||
            tempItemName.Equals("Altimeter") ||
            tempItemName.Equals("Brush") ||
            tempItemName.Equals("Milker"))
        {
            rejectShipping = true;
            canBeGifted = false;
        }
        else if (tempItemName.Equals("Throwing Ball"))
        {
            rejectShipping = true;
            canBeGifted = false;
            isKeyItem = true;
            hasSpecialAbility = true;
        }

        if (tempItemName.Contains("Beach Villa Warp") ||
        tempItemName.Contains("Treehouse Warp") ||
        tempItemName.Contains("Pine Hideaway Warp"))
        {
            rejectShipping = true;
            canBeGifted = false;
        }

        // "Bed" is a substring test, so any name containing it cannot be shipped or gifted.
        if (tempItemName.Contains("Gemstone") ||
          tempItemName.Contains("Golden Straw") ||
            tempItemName.Contains("Storage Bin") ||
            tempItemName.Contains("Bed") ||
            tempItemName.Contains("Old Kitchen Fridge") ||
            tempItemName.Contains("Old Kitchen Stove"))
        {
            rejectShipping = true;
            canBeGifted = false;
        }
        if (tempItemName.Contains("Slimy Tractor Oil")
            || tempItemName.Contains("Starting Gun")
            )
        {
            rejectShipping = true;
            canBeGifted = false;
        }

        // Dance Shell contains "Shell" and was made compactable at the start; this clears that and
        // keeps it giftable but not shippable.
        if (tempItemName.Equals("Dance Shell"))
        {
            rejectShipping = true;
            canBeGifted = true;
            canCompact = false;
        }

        // Exact artisan names heal 99 and 99 and cannot be seeds.
        if (ListOf_LargeVegetables_Artisan.Contains(tempItemName))
        {
            isFood = true;
            canBeSeeds = false;
            healHPAmt = 99;
            healEnergyAmt = 99;
        }
        #region Very Important For Anything
        // Last step, so for names in the dictionary these eight fields come from the entry and
        // every rule above that set them is discarded. Flags the entry does not cover, such as
        // isFuel, canCompost or rejectShipping, keep the rule results.
        if(inv.itemDictionary.ContainsKey(tempItemName)) 
        {
            Inventory.ItemDictionaryInfo temp_itemDictionaryInfo = inv.itemDictionary[tempItemName];
            value = temp_itemDictionaryInfo.value;
            description = temp_itemDictionaryInfo.description;
            maxStackAmt = temp_itemDictionaryInfo.maxStackAmt;
            isFood = temp_itemDictionaryInfo.isFood;
            healHPAmt = temp_itemDictionaryInfo.healHpAmt;
            healEnergyAmt = temp_itemDictionaryInfo.healEnergyAmt;
            hasBar = temp_itemDictionaryInfo.hasBar;
            description2 = temp_itemDictionaryInfo.description2;

        }
        #endregion
    }

    /// <summary>
    /// For tool names, SetDurabilityImage2 with type 1 sets the main bar fill and then takes its
    /// hiding branch, so chest views do not show the main bar.
    /// </summary>
    public void EnableDurabilityVisualizationChest()
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        SetDurabilityImage2(1);
    }

    /// <summary>
    /// Draws durability for items with a bar. Child 2 is the main fill, tinted by amount, and child
    /// 1 is the second fill used for watering cans.
    /// </summary>
    public void SetDurabilityImage()
    {
        if (hasBar)
        {
            // Only a positive durability updates and shows the main bar; with 0 or below, the bars
            // keep their previous state unless the hiding step below applies.
            if (durabilityAmt > 0)
            {
                // Fill is the current over the maximum, so 30 of 60 shows half a bar.
                transform.GetChild(2).GetComponent<Image>().fillAmount = (float)durabilityAmt / (float)durabilityAmtMax;
                transform.GetChild(2).GetComponent<Image>().enabled = true;
                transform.GetChild(1).GetComponent<Image>().enabled = false;
            }
            // Slots above 10 and picked-up items hide both bars.
            if (slot > 10 || itemIsPickedUp)
            {
                transform.GetChild(1).GetComponent<Image>().enabled = false;
                transform.GetChild(2).GetComponent<Image>().enabled = false;
            }

            // The colour is set only while the bar is visible. Dividing each channel by 255 maps
            // the 0–255 values into Unity's 0–1 Color range, and durability of 100 or more gets
            // the first colour.
            if (transform.GetChild(2).GetComponent<Image>().enabled)
            {
                if (durabilityAmt >= 100)
                {
                    transform.GetChild(2).GetComponent<Image>().color = new Color(255f / 255f, 215f / 255f, 0f / 255f);
                }
                else
                {
                    transform.GetChild(2).GetComponent<Image>().color = new Color(0f / 255f, 255f / 255f, 110f / 255f);
                }
            }

            if (itemName.Contains("Watering Can"))
            {
                // The second bar shows the used part of the secondary amount: 20 of 80 gives 1 −
                // 0.25 = 0.75.
                var value = 1f - (float)durabilityAmt2 / (float)durabilityAmtMax2;
                transform.GetChild(1).GetComponent<Image>().fillAmount = value;
                transform.GetChild(1).GetComponent<Image>().enabled = true;
            }
        }
    }




    /// <summary>
    /// Same bar logic as SetDurabilityImage, but gated by tool names instead of hasBar, and the
    /// main bar is drawn for any durability. A duraType of 1 forces both bars hidden.
    /// </summary>
    public void SetDurabilityImage2(int duraType = 0)
    {
        // "Axe" also matches Pickaxe names, and "Torch" is a substring test here although
        // setExtraItemInfo matches Torch exactly.
        if (itemName.Contains("Pickaxe") || itemName.Contains("Scythe") ||
           itemName.Contains("Hoe") || itemName.Contains("Axe") ||
           itemName.Contains("Watering Can") || itemName.Contains("Torch")  ||
           itemName.Contains("Throwing Ball"))
        {

            // Fish are skipped, so a fish whose name contains one of the tool words gets no bars.
            if (!isFish)
            {
                transform.GetChild(2).GetComponent<Image>().fillAmount = (float)durabilityAmt / (float)durabilityAmtMax;
                transform.GetChild(2).GetComponent<Image>().enabled = true;
                transform.GetChild(1).GetComponent<Image>().enabled = false;

                // Hiding runs after the fill is set, so a hidden bar still holds the current fill
                // when it is shown again.
                if (slot > 10 || itemIsPickedUp || duraType == 1)
                {
                    transform.GetChild(1).GetComponent<Image>().enabled = false;
                    transform.GetChild(2).GetComponent<Image>().enabled = false;
                }

                if (transform.GetChild(2).GetComponent<Image>().enabled)
                {
                    if (durabilityAmt >= 100)
                    {
                        transform.GetChild(2).GetComponent<Image>().color = new Color(255f / 255f, 215f / 255f, 0f / 255f);
                    }
                    else
                    {
                        transform.GetChild(2).GetComponent<Image>().color = new Color(0f / 255f, 255f / 255f, 110f / 255f);
                    }
                }

                if (itemName.Contains("Watering Can"))
                {
                    // Same inverted fill as in SetDurabilityImage: the used share of the secondary
                    // amount.
                    var value = 1f - (float)durabilityAmt2 / (float)durabilityAmtMax2;

                    transform.GetChild(1).GetComponent<Image>().fillAmount = value;
                    transform.GetChild(1).GetComponent<Image>().enabled = true;

                }

            }
        }
    }

    /// <summary>
    /// For slots of 10 or below, updates tool bars through SetDurabilityImage2. When called with
    /// inventoryOpenVersion and the inventory is open, it also runs the hasBar-based
    /// SetDurabilityImage.
    /// </summary>
    public void EnableDurabilityVisualization(bool inventoryOpenVersion = false)
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        if (slot <= 10)
        {
            SetDurabilityImage2();
        }
        // Both conditions must hold; with the inventory closed, only the tool-bar update above
        // runs.
        if (inventoryOpenVersion && inv.inventoryOpen)
        {
            SetDurabilityImage();
        }
    }

    /// <summary>
    /// Has the same body as EnableDurabilityVisualization. Whether bars end up shown or hidden is
    /// decided by slot, itemIsPickedUp and the durability fields, not by which of the two is
    /// called.
    /// </summary>
    public void DisableDurabilityVisualization(bool inventoryOpenVersion = false)
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        if (slot <= 10)
        {
            SetDurabilityImage2();
        }

        if (inventoryOpenVersion && inv.inventoryOpen)
        {
            SetDurabilityImage();
        }
    }
}
