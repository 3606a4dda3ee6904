/*
 * Mailbox behaviour for the Inventory class: rummaging a mailbox for rewards, dropping a live bomb
 * beside it, shaking it, nudging stacked NPC map icons apart and sending a held item to the
 * shipping bin. A rummage starts in AddItemToInventoryRummagingMailbox, which launches a
 * coroutine. After a short wait, the coroutine picks either an item name from one of the
 * random-name helpers or an amount of money. It then credits the player, shows the reward above
 * the player's head and queues a popup. All methods work through fields shared across the class,
 * such as mapHoldsNPCs, referenceToSceneData, referenceAudioScript, playerReference, petsReference
 * and the click-delay counter.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
using Steamworks;

public partial class Inventory : MonoBehaviour
{


    
    /// <summary>
    /// Groups the children of mapHoldsNPCs by exact local x and y, then spreads out any group with
    /// two or more members by raising each one a little more than the last. Example: three icons at
    /// (5, 5) end at y 5.1, 5.4 and 5.7. The first icon in a group moves too, so none stays at the
    /// shared spot. Local z is ignored, and icons that differ by even a tiny fraction are not
    /// grouped. Positions are not checked again after shifting, so a moved icon can land on another
    /// group's spot.
    /// </summary>
    public void AdjustOverlappingPositions()
    {
        try
        {
            // Check if mapHoldsNPCs is null
            if (mapHoldsNPCs == null)
            {
                // Without a container there is nothing to scan, so the method logs and leaves
                // every icon where it is.
                Debug.LogError("mapHoldsNPCs is not set.");
                return;
            }

            // Create a dictionary to store the positions of the child objects
            Dictionary<Vector2, List<Transform>> positions = new Dictionary<Vector2, List<Transform>>();

            // Iterate through the children of mapHoldsNPCs
            for (int i = 0; i < mapHoldsNPCs.transform.childCount; i++)
            {
                // Get the current child object
                Transform child = mapHoldsNPCs.transform.GetChild(i);

                // Get the RectTransform component of the child object
                RectTransform rectTransform = child.GetComponent<RectTransform>();
                // Children without a RectTransform never enter the dictionary and are never moved.
                if (rectTransform == null)
                {
                    continue;
                }

                // Get the position of the child object
                Vector2 position = new Vector2(rectTransform.localPosition.x, rectTransform.localPosition.y);

                // Check if the position already exists in the dictionary
                if (!positions.ContainsKey(position))
                {
                    // If the position doesn't exist, add it to the dictionary with an empty list
                    positions[position] = new List<Transform>();
                }

                // Add the child object to the list of transforms at the current position
                positions[position].Add(child);
            }

            // Iterate through the dictionary entries
            foreach (var entry in positions)
            {
                // If there are more than one child objects at the same position
                if (entry.Value.Count > 1)
                {
                    // Calculate the step size for adjusting the positions
                    float stepSize = 0.1f;

                    // Iterate through the child objects at the same position
                    foreach (var child in entry.Value)
                    {
                        // Get the RectTransform component of the child object
                        RectTransform rectTransform = child.GetComponent<RectTransform>();

                        // Adjust the position of the child object by moving it up by a certain offset
                        Vector2 newPosition = rectTransform.localPosition;
                        // The step restarts at 0.1 for each group and grows by 0.3 per member, so
                        // the nth member of a group rises 0.1 + 0.3·(n−1).
                        newPosition.y += stepSize;
                        rectTransform.localPosition = newPosition;

                        // Increment the step size for the next child object
                        stepSize += 0.3f;
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Only the message is logged, and any icons already moved before the exception stay
            // moved.
            Debug.LogError("An error occurred: " + e.Message);
        }
    }
















 /// <summary>
 /// Spawns the live form of a bomb next to a mailbox. The prefab path, the ItemData name and the
 /// object name all take the "Live " prefix, so the name passed in must match a prefab at
 /// "Items/Live &lt;name&gt;". Spawn.Load does the loading.
 /// </summary>
 public void BombFallsOutOfMailbox(GameObject MailboxRef, string MailboxBombName)
    {



            // tempV3 is only the spawn point for Instantiate; the final position is set again
            // further down.
            GameObject DroppedGameObject = (GameObject)Instantiate(Spawn.Load("Items/Live " + MailboxBombName), tempV3, Quaternion.identity);
            // A stack amount of 1 means one bomb is dropped, whatever the prefab held before.
            DroppedGameObject.transform.GetComponent<ItemData>().itemName = "Live " + MailboxBombName;
            DroppedGameObject.transform.GetComponent<ItemData>().stackAmt = 1;
            DroppedGameObject.transform.parent = referenceToSceneData.transform;
            DroppedGameObject.name = "Live " + MailboxBombName;

            // The offset from the mailbox is applied in world space after reparenting, so the
            // parent does not change where the bomb ends up.
            DroppedGameObject.transform.position = MailboxRef.transform.position+new Vector3(0,1.084f,-1.259f);

            // The sound plays with no check on whether the spawn above worked; if it had thrown,
            // this line would not be reached.
            referenceAudioScript.PlaySFX("Drop Item On Ground");
            
    }
   /// <summary>
   /// Weighted pick of a bomb name. There are 29 entries, and repeats raise a name's odds. For
   /// example, "Egg Bomb" appears 5 times, giving 5/29 (about 17%), while any single-entry bomb has
   /// 1/29 (about 3.4%).
   /// </summary>
   public string ReturnRandomMailboxBombName(){
    List<string> menuOptions = new List<string> { "Tiny Bomb","Bomb","Bomb", "Bomb", "Magic Bomb", "Fireworks", "Magnetic Bomb", "Dynamite",  "Ice Bomb", "Star Bomb", "Cake Bomb",  "Cake Bomb",  "Cake Bomb", "Egg Bomb",  "Egg Bomb",  "Egg Bomb",  "Egg Bomb",  "Egg Bomb", "Enchanted Bomb", "Cherry Bomb",  "Cherry Bomb",  "Cherry Bomb", "Toxic Bomb", "Magnetic Dynamite",  "Offtune Bomb",  "Spooky Bomb",  "Time Bomb", "Menacing Bomb",  "Golden Bomb",  };    
        // The integer overload of Random.Range excludes its upper bound, so the index runs from 0
        // to Count−1 and never goes past the end.
        int randomIndex = UnityEngine.Random.Range(0, menuOptions.Count);                                                                                                                                               
        return menuOptions[randomIndex];
   } 



/// <summary>
/// Uses a 0.01 s delay, not the coroutine's own 0.1 s default. The type defaults to 0, the
/// common-pack roll.
/// </summary>
public void AddItemToInventoryRummagingMailbox(int mailboxItemType=0)
    {
        StartCoroutine(ItemToMailBox_IEnumerator(.01f, mailboxItemType)); 
    }
/// <summary>
/// The type picks the reward. 0 gives a common pack, 1 any name from the full pool, 2 money, and 3
/// a name from the full pool credited to the first pet. Any other value leaves chosenItem empty,
/// and it still reaches the final else branch.
/// </summary>
public IEnumerator ItemToMailBox_IEnumerator(float delayTime2 = .1f, int mailboxItemType=0)
    {
    yield return new WaitForSeconds(delayTime2);  

    string chosenItem="";
    // chosenItem starts empty, so only types 0, 1 and 3 assign it a name.
    if(mailboxItemType==0){
        chosenItem=ReturnRandom_MailboxCommon_ItemName();
    }else if(mailboxItemType==1){
        chosenItem=ReturnRandom_Mailbox_ItemName();
    }else if(mailboxItemType==2){ 
        int moneyFound = 1;
        // Range(0, 100) yields 0–99, and "<= 10" covers 11 of those values. That gives an 11%
        // chance of 1–1000 money; otherwise the roll is 1–100, since the upper bounds are
        // exclusive.
        if(UnityEngine.Random.Range(0,100)<=10){
            moneyFound=UnityEngine.Random.Range(1,1001);
        }else{
            moneyFound=UnityEngine.Random.Range(1,101);
        }

        // Money is added before the try block, so a failure in the icon or popup does not take it
        // back.
        playerReference.GetComponent<playerStats>().addMoney(moneyFound);

    try {
AddItemAboveHead_Normal("Money2");   
addPopUpToList("Your Mailbox", 1, true,  TRRef.T("You found", true)+" "+moneyFound.ToString()+" "+TRRef.T("money!", true), true, 215, false);
    } catch (Exception e) {
        Debug.LogError("An error occurred: " + e.Message);
    }
// Placed after the catch, so the money sound plays even if the popup failed.
referenceAudioScript.PlaySFX("Spend Money");
    }else if(mailboxItemType==3){
        chosenItem=ReturnRandom_Mailbox_ItemName();
    }
  
    // Type 3 adds the item like the other branches, but credits the pet in the popup and raises
    // player skill 6.
    if(mailboxItemType==3){
       
       try {
AddItemToInventory(chosenItem, 1);
AddItemAboveHead_Normal(chosenItem);
// Reads the first child of petsReference. If there is none, GetChild throws and the catch below
// logs it, though the item has already been added and shown.
CreatureStats petStats = petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();

addPopUpToList3(petStats.gameObject,"BoughtChicken", 1, true,  petStats.creatureName+" "+TRRef.T("Spotted an Item!", true), true, 215); 
// Called three times, so one pet find raises skill 6 three times.
IncreasePlayerSkill(6);
IncreasePlayerSkill(6);
IncreasePlayerSkill(6);


    } catch (Exception e) {
        Debug.LogError("An error occurred: " + e.Message);
    }



    }else if (mailboxItemType!=2){
    try {
AddItemToInventory(chosenItem, 1);
AddItemAboveHead_Normal(chosenItem);
// The item name goes through TRRef.T as its own key, so the popup shows the translated name
// between the translated fragments.
addPopUpToList("Your Mailbox", 1, true,  TRRef.T("You found a", true)+" "+TRRef.T(chosenItem, true)+TRRef.T("!", true), true, 215, false);
    } catch (Exception e) {
        Debug.LogError("An error occurred: " + e.Message);
    }
    }
    

}
/// <summary>
/// Uniform pick among three pack names: each has a one-in-three chance.
/// </summary>
public string ReturnRandom_MailboxCommon_ItemName(){
List<string> menuOptions = new List<string> { "Card Pack","Scratch Card Pack","Quest Card Pack"};    
int randomIndex = UnityEngine.Random.Range(0, menuOptions.Count);
return menuOptions[randomIndex];
}
/// <summary>
/// Picks uniformly across one large list of cards, seeds, flowers, foods, gems, nuts, bombs, soil
/// and compost. Names that appear twice, such as "Card Pack", "Scratch Card Pack", "Quest Card
/// Pack" and several bomb names, have twice the chance of a name listed once.
/// </summary>
public string ReturnRandom_Mailbox_ItemName(){
    List<string> menuOptions = new List<string> { "Card Pack","Uncommon Card Pack","Rare Card Pack","Mega Card Pack", "Scratch Card Pack","Uncommon Scratch Card Pack","Rare Scratch Card Pack","Mega Scratch Card Pack", "Cooking Scratch Card Pack","Uncommon Cooking Scratch Card Pack","Rare Cooking Scratch Card Pack","Mega Cooking Scratch Card Pack", "Quest Card Pack","Uncommon Quest Card Pack","Rare Quest Card Pack","Mega Quest Card Pack", //CARD PACKS
//vegetable seeds
"Rooted Seeds", "Leafy Seeds", "Plump Seeds", "Fibrous Seeds", "Wild Root Seeds", "Carrot Seeds", "Potato Seeds", "Onion Seeds", "Turnip Seeds", "Sweet Potato Seeds", "Garlic Seeds", "Radish Seeds", "Beet Seeds", "Ginger Seeds", "Icy Root Seeds", "Lettuce Seeds", "Celery Seeds", "Broccoli Seeds", "Spinach Seeds", "Bok Choy Seeds", "Cauliflower Seeds", "Kale Seeds", "Cabbage Seeds", "Kohlrabi Seeds", "Dinosaur Kale Seeds", "Tomato Seeds", "Zucchini Seeds", "Bell Pepper Seeds", "Cantaloupe Seeds", "Squash Seeds", "Chili Pepper Seeds", "Watermelon Seeds", "Eggplant Seeds", "Artichoke Seeds", "Cherry Tomato Seeds", "Strawberry Seeds", "Honeydew Melon Seeds", "Jalapeno Pepper Seeds", "Bean Seeds", "Cucumber Seeds", "Herb Seeds", "Pea Seeds", "Gourd Seeds", "Asparagus Seeds", "Corn Seeds", "Pumpkin Seeds", "Rhubarb Seeds", "Hops Seeds", "Sunflower Seeds",
//fruit seeds
"Rice Seeds", "Wheat Seeds", "Barley Seeds", "Rye Seeds", "Oats Seeds", "Millet Seeds",
//flower seeds
"Bergamot", "Bluebells", "Crocus", "Daffodil", "Daisy", "Hyacinth", "Hydrangea", "Iris", "Lilac", "Lily", "Marigold", "Peony", "Poppy", "Primrose", "Red Rose", "Snapdragon", "Snowdrop", "Helianthus", "Sweetpea", "Tulip",
//veggie results
"Root Veggie Jam", "Carrot Candy", "Potato Chips", "Onion Elixir", "Turnip Tonics", "Sweet Potato Snacks", "Garlic Oil", "Radish Salsa", "Beet Juice", "Ginger Remedy", "Root Veggie Mints", "Leafy Greens Detox Elixir", "Crispy Celery Sticks", "Fizzy Broccoli Beverage", "Powerful Spinach Pouches", "Bok Choy Delights", "Cauliflower Caviar", "Kale Concentrate", "Gourmet Cabbage Chips", "Kohlrabi Potion", "Dinosaur Kale Jam", "Tomato-licious", "Zucchini-licious", "Pepper Poppers", "Cantaloupe Quencher", "Squash Surprise", "Chili Pepper Craze", "Watermelon Wows", "Eggplant Exotica", "Artichoke Awe", "Cherry Tomato Bliss", "Strawberry Sensation", "Honeydew Melon Delight", "Jalapeno Jams", "Canned Green Bean Goodness", "Fermented Pickle Palooza", "Herbal Snack Attack", "Pea-licious Snacks", "Gourd-geous Custard", "Aspara-treats", "Cornucopia of Canned Corn", "Pumpkin Surprise Bag", "Rhubarb Snacktastic", "Healthy-ish Beer", "Sunflower Magic",
//Fruit Results
"Mega Rice Bites", "Bland Wheat Cake of Doom", "Barley Bombs", "Rye Powder Surprise", "High Level Oat Snack", "Millet Magic",
"Cheese",
"Edam Cheese","Smoked Cheese","Maasdam Cheese","Brie de Melun Cheese","Gouda Cheese","Mozzarella Cheese","Cheddar Cheese","Dorblu Cheese","Boffard Cheese","Gruyere Cheese","Mimolette Cheese","Feta Cheese","Stilton Cheese","Colby-Jack Cheese","Pecorino Cheese","Red Leicester Cheese","Tetilla Cheese","American Cheese","Epoisse Cheese","Neufchatel Cheese","Valencay Cheese","Sage Derby Cheese","Fresh Ricotta Cheese","Morbier Cheese","English Cheddar Cheese","Hickory Smoked Cheese","Graskaas Cheese","Ricotta Cheese","Pepper Cheese","Brie Cheese","Colby Cheese","Swiss Cheese","Roquefort Cheese","Parmesan Cheese","Mascarpone Cheese","Halloumi Cheese","Cream Cheese",
"Squid Ink Ramen",
"Killer Ramen",
"Spaghetti Bolognese",
"Mac n Pickle",
"Cajun Crawfish Boil",
"Fettuccine Alfredo",
"Seafood Paella",
"Hotcakes",
"Borscht",
"Chicken Curry",
"French Onion Soup",
"Meatball Soup",
"Chicken Noodle Soup",
"Beef Stew",
"Broccoli and Cheese Soup",
"Wild Mushroom Soup",
"Clam Chowder",
"Pho",
"Kings Ramen",
"Haggis",
"Mashed Potatoes and Gravy",
"Greek Salad",
"Falafel and Hummus",
"Couscous",
"Poutine",
"Corn Cob",
"Turkish Delight",
"Deep Fried Chocolate Bar",
"Mushroom Bun Burger",
"Bacon Wrapped Dates",
"Fish and Chips",
"Chicken Cordon Bleu",
"Peking Duck with Five Spice Glaze",
"Roast Chicken",
"Perogies",
"Cinnamon French Toast",
"Avocado Toast",
"Beer Battered Fish Burger",
"Breakfast Burger",
"Filet Mignon",
"Sloppy Joe",
"Crispy Chicken Burger",
"Onion Ring Burger",
"Deep Dish Pizza",
"Grilled Fish Skewer",
"Takoyaki",
"Lumberjack Breakfast",
"Bannock and Raspberry Jam",
"Calamari",
"Bacon Lettuce Tomato",
"Scotch Egg",
"Sweet Potato Fries with Aioli Dip",
"Eggs Benedict",
"Gnocchi",
"Fish Sticks and Tartar Sauce",
"Mini Burgers",
"Grilled Cheese with Berries",
"Egg in the Basket",
"Hardshell Taco",
"Zaru Soba",
"Mexican Burrito",
"Fruit Crepe",
"Temaki Roll",
"Tuna Cucumber Boat",
"Salmon Tartare",
"Egg Salad Sandwich",
"Cabbage Rolls",
"Ratatouille",
"Gyoza",
"Tempura",
"Orange Ginger Chicken",
"Schezwan Noodle Sandwich",
"Vegetable Stir Fry",
"Kebab with Tzatziki Sauce",
"Veggies and Herb Dip",
"Candied Fish",
"Butter Garlic Crab",
"Tako Tamago",
"Crab Rangoon",
"Shrimp Lettuce Wrap",
"Sticky Rice",
"Beef Pot Roast",
"Potato Salad",
"Stuffed Eggplant",
"Century Egg",
"Sea Urchin Risotto",
"Teriyaki Jerky",
"Barbeque Chicken Wings",
"Foot-long Chili Cheese Dog",
"Galaxy Nicecream",
"Thai Green Papaya Salad",
"Coconut Acai Bowl",
"Kim Chi",
"Nachos",
"Salty Chocolate Protein Popcorn",
"Cucumber Mint Sorbet",
"Kawaii Bento Box",
"Ultimate Banana Split",
"Waffle Ice Cream Sandwich",
"Hot Chocolate",
"Scrambled Egg Toast",
"Cedar Planked Salmon",
"Lobster Bisque",
"Okonomiyaki",
"Smore",
"Jalapeno Popper",
"Ceviche",
"Clams Casino",
"Candy Apple",
"Cherry Blossom Petit Fours",
"Peanut Butter Brittle",
"Boston Creme Doughnut",
"Creamy Spinach Tortellini",
"Chocolate Chip Cookies",
"Cheese Cake",
"Blood Orange Souffle",
"Deviled Egg Caviar",
"Worms n Dirt",
"Galaxy Mirror Cake",
"Geode Wedding Cake",
"Decorate Loaf",
"Festive Cake",
"Fortune Cookie",
"Groundhog Cake",
"Ocean Cake",
"Birds Nest Cake",
"Moo Cupcake",
"Witch Finger Cookies",
"Mimic Cake",
"Garlic Bread",
"Cherry Pie",
"Strawberry Layer Cake",
"Pumpkin Pie",
"Pizza Monkey Bread",
"Milk Cookie Cake",
"Croissant",
"Matcha Milk Bread Turtle",
"Cast Iron Cinnabuns",
"Lemon Meringue Pie",
"Chicken Pot Pie",
"Pistachio Ice Cream Cone Cake",
"Stuffed Pumpkin",
"Blueberry Pie",
"Fish Cakes",
"Peach Cobbler",
"Banana Cream Pie",
"Pumpkin Bread",
"Creme Brulee",
"High Protein Chocolate Brownies",
"Carrot Cake",
"Wedding Cake",
"Birthday Cake",
"Buche de Noel",
"Giant Cinnamon Roll",
"Coffee Crumb Cake",
"Honey Muffin",
"Turducken",
"Baked Cornucopia",
"Beer Can Chicken",
"Chewy Coconut Cookies",
"Honey Roast Lamb Rack",
"Pig Roast",
"Apple Strudel",
"Buttery Soft Pretzel",
"Plum Pudding",
"Escargots a la Bourguignonne",
"Beef Wellington",
"Baby Back Ribs",
"Lasagna",
"Quiche",
"Roasted Grape Crostini",
"Dessert Pizza",
"Bratwurst and Sauerkraut",
"Broken Glass Jello",
"Cranberry and Brie Sandwich",
"Cherry Tart",
"Blossom Rolls",
"Mini Sugar Doughnuts",
"Taiyaki Ice Cream",
"Cranberry Cheese Ball",
"Maple Taffy on Snow",
"Kiwi Watermelon Creampop",
"Goddess Bowl",
"Mochi Ice Cream",
"Cat Cream",
"Dragon Fruit Salad",
"Pastrami Sandwich",
"Lobster Tail Dinner",
"Trash Can Nachos",
"Assorted Nigiri Sushi",
"Sushi Taco",
"Sashimi Platter",
"Spinach Dip Bread Bowl",
"Taco Salad",
"Stone Pot Bibimbap",
"Poke Bowl",
"Clubhouse Sandwich",
"Loaded Baked Potato",
"Artisanal Cheese Platter",
"Barbeque Bun",
"Apple Pie Overnight Oats",
"Bagel and Lox",
"Fruit Sando",
"Summer Rolls",
"Tapas",
"Ants on a Log",
"Spring Salad",
"Pineapple Boat Fruit Salad",
"Harvest Salad",
"Creamy Cucumber Salad",
"Cucumber Roll Ups",
"Quartz",
"Smoky Quartz",
"Fluorite",
"Violet Fluorite",
"Teal Fluorite",
"Geode",
"Garnet",
"Jade",
"Malachite",
"Tiger Eye",
"Turquoise",
"Amethyst",
"Lapis Lazuli",
"Peridot",
"Spinel",
"Topaz",
"Opal",
"Violet Opal",
"Amber",
"Aquamarine",
"Heliodor",
"Hematite",
"Jasper",
"Obsidian",
"Sphene",
"Sunstone",
"Zebrastone",
"Zircon",
"Citrine",
"Agate",
"Moonstone",
"Aurora Moonstone",
"Onyx",
"Bismuth",
"Diamond",
"Sapphire",
"Ruby",
"Emerald",
"Apatite",
"Bronzite",
"Graphite",
"Boulder Opal",
"Ametrine",
"Morganite",
"Amazonite",
"Angelite",
"Larimar",
"Siberite",
"Olivine",
"Cachemirine",
"Carnelian",
"Tashmarine",
"Calcite",
"Kyanite",
"Simbirsite",
"Fluorapatite",
"Luniro",
"Pyrite",
"Dolomite",
"Geminite",
"Aerinite",
"Moldavite",
"Card Pack",
"Scratch Card Pack",
"Quest Card Pack",
"Kiki Nut",
"Lusi Nut",
"Rahr Nut",
"Yumi Nut",
"Puta Nut",
"Tula Nut",
"Pira Nut",
"Mipta Nut",
"Gubu Nut",
"Dudu Nut",
"Pae Nut",
"Jub Nut",
"Lala Nut",
"Eho Nut",
"Tiny Bomb",
"Bomb",
"Fast Bomb",
"Magic Bomb",
"Fireworks",
"Magnetic Bomb",
"Dynamite",
"Ice Bomb",
"Star Bomb",
"Soil Bomb",
"Cake Bomb",
"Egg Bomb",
"Enchanted Bomb",
"Sticky Bomb",
"Cherry Bomb",
"Toxic Bomb",
"Plastic Explosive",
"Magnetic Dynamite",
"Offtune Bomb",
"Spooky Bomb",
"Time Bomb",
"Menacing Bomb",
"Golden Bomb",
"Bag of Sand",
"Bag of Clay",
"Bag of Silt",
"Green Compost",
"Quality Green Compost",
"Brown Compost",
"Quality Brown Compost",
"Compost",
"Quality Compost",
"Vermicompost",
"Quality Vermicompost",
"Special Compost",
"Poor Compost",
"Garburated Food",
"Miners Burger",
"Miners Treat",
"Cooked Vegetables",
"Burnt Food",
"Pet Treat",
"Tasty Pet Treat",
"Delicious Pet Treat",
"Gourmet Pet Treat",
"Ikura Nigiri",
"Maguro Nigiri",
"Ebi Nigiri",
"Sake Nigiri",
"Tamago Nigiri",
"Unagi Nigiri",
"Tako Nigiri",
"Toro Nigiri",
"Ika Nigiri",
"Fried Chicken Nigiri",
"Hotate Nigiri",
"Inari Nigiri",
"Bread",
"Bread Slice",
"Toast",
"Butter",
"Yogurt",
"Cooking Oil",
"Organic Sugar",
"Mayonaise",
"Vinegar",
"Salt",
"Sugar",
"Course Sugar",
"Course Salt",
"Coconut Sugar",
"Vanilla",
"Coconut Milk",
"Brown Sugar",
"Oyster Sauce",
"Hot Sauce",
"Soy Sauce",
"Maple Syrup",
"Molasses",
"Seasoning",
"Pepper",
"Poached Egg",
"Poached Eggs",
"Fried Egg",
"Fried Eggs",
"Noodles",
"Cooked Rice",
"Large Duck Egg",
"Sauce",
"Sour Cream",
"Fish Eggs",
"Duck Breast",
"Chocolate Bar",
"Cinnamon",
"Coffee",
"Cookie",
"Cracker",
"Cream",
"Flour",
"Ice Cream",
"Ice Cube",
"Icing Sugar",
"Tea",
"Tofu",
"Yeast",
"Peanut Butter",
"Bagel",
"Cocoa Beans",
"Protein Powder",
"Bun",
"Wine",
"Raspberry Jam",
"Beer",
"Goat Cheese",



};    
        // The same exclusive-bound indexing as the other pickers, so any list length of at least
        // one is valid.
        int randomIndex = UnityEngine.Random.Range(0, menuOptions.Count);                                                                                                                                               
        return menuOptions[randomIndex];
} 





/// <summary>
/// Jitters target around the position it had when the coroutine started, for duration seconds
/// measured by summed frame times. It always puts the target back at that starting position when it
/// finishes. If duration is zero or negative, the loop is skipped and the position is simply reset.
/// </summary>
public IEnumerator ShakeMailboxCoroutine(GameObject target, float duration)
{
    // Captured only once, so any other movement of the target during the shake is overwritten
    // every frame and undone at the end.
    Vector3 originalPosition = target.transform.position;
    float elapsed = 0.0f;

    while (elapsed < duration)
    {
        // Check if the target object is still active
        if (!target.activeInHierarchy)
        {
            // If the target is deactivated mid-shake, it is put back at once and the coroutine
            // stops early.
            target.transform.position = originalPosition;
            yield break;
        }

        // Calculate the shake displacement
        float shakeIntensity = .33f; // Adjust this value to control shake intensity
        // Each axis gets its own offset within ±0.1 × 0.33 = ±0.033 units, drawn again every frame
        // rather than built up, so the object never drifts.
        float xShake = UnityEngine.Random.Range(-0.1f*shakeIntensity, 0.1f*shakeIntensity);
        float yShake = UnityEngine.Random.Range(-0.1f*shakeIntensity, 0.1f*shakeIntensity);
        float zShake = UnityEngine.Random.Range(-0.1f*shakeIntensity, 0.1f*shakeIntensity);

        // Apply the shake displacement to the object's position
        target.transform.position = new Vector3(originalPosition.x + xShake, originalPosition.y + yShake, originalPosition.z + zShake);

        // Update the elapsed time
        elapsed += Time.deltaTime;

        // Yields once per frame, so elapsed goes up by one frame's deltaTime per pass.
        yield return null;
    }

    // Reset the object's position to its original position
    target.transform.position = originalPosition;
}

/// <summary>
/// Sends the currently held inventory item to the shipping bin. It acts only when an item is picked
/// up and the click-delay counter has reached its threshold.
/// </summary>
public void DropItemHereToSendToShippingBin(){
    if (itemIsPickedUp==true && clickDelayCounter >= clickDelayCounterDelay)
                { 
                   // Hands selectedInventoryItemReference to AddToShippingBin2 along with the flag
                   // true.
                   AddToShippingBin2(selectedInventoryItemReference,true);
                    // Setting the counter to −12 puts it back below the threshold, so the check
                    // above fails on later calls until the counter rises again. This stops one
                    // click from shipping twice.
                    clickDelayCounter = -12;
                   
                } 
}




}
