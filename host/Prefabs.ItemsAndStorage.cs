/*
 * Supplies the dish names for the item sprite folder: ItemsAndStorage is one of the Prefabs folder
 * hooks, alongside Crafting, Creatures, FarmJobs and MenusAndInput, and each appends its own names
 * to the same list when asked about a folder. Here the names come from splitting the Dishes
 * constant on '|', so that constant is the one place to add, remove or rename a dish.
 */
using System.Collections.Generic;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>Item icons of the dishes of the game's recipe list (Inventory.RecipeList.cs), which the recipe book shows.</summary>
        static partial void ItemsAndStorage(string folder, List<string> names)
        {
            // Trailing slashes are trimmed before the ordinal, case-sensitive comparison, so
            // "Items/InventorySprites/itemSprites" and "Items/InventorySprites/itemSprites/" both
            // match. Any other folder, including one that differs only in case, returns with the
            // list untouched.
            if (folder.TrimEnd('/') != "Items/InventorySprites/itemSprites") return;
            // The dishes are appended after whatever the list already holds, in the constant's
            // order, with no check for names already present, so a name that another hook also
            // adds for this folder appears twice. The string neither begins nor ends with '|' and
            // never has two in a row, so the split yields no empty name; an edit that breaks this
            // adds one.
            names.AddRange(Dishes.Split('|'));
        }

        /// <summary>
        /// Each '|'-separated segment is one dish, used verbatim, so spaces, case and punctuation,
        /// as in "Foot-long Chili Cheese Dog" or "Worms n Dirt", pass through unchanged. The pieces
        /// joined by + form one string, so each line's closing '|' is what separates its last dish
        /// from the next line's first.
        /// </summary>
        internal const string Dishes =
                "Kawaii Bento Box|Takoyaki|Okonomiyaki|Temaki Roll|Ants on a Log|Coffee Crumb Cake|Potato Salad|Spring Salad|Bagel and Lox|Calamari|Grilled Fish Skewer|" +
                "Clam Chowder|Honey Muffin|Pineapple Boat Fruit Salad|Schezwan Noodle Sandwich|Thai Green Papaya Salad|Roasted Grape Crostini|Deviled Egg Caviar|" +
                "Bannock and Raspberry Jam|Tapas|Birthday Cake|Buche de Noel|Giant Cinnamon Roll|Wedding Cake|Wild Mushroom Soup|Hardshell Taco|Greek Salad|Gnocchi|" +
                "Quiche|Taco Salad|Spinach Dip Bread Bowl|Carrot Cake|Barbeque Bun|Deep Dish Pizza|Bacon Lettuce Tomato|Barbeque Chicken Wings|Apple Pie Overnight Oats|" +
                "Teriyaki Jerky|Veggies and Herb Dip|Stuffed Eggplant|High Protein Chocolate Brownies|Salty Chocolate Protein Popcorn|Coconut Acai Bowl|" +
                "Vegetable Stir Fry|Onion Ring Burger|Kim Chi|Crab Rangoon|Poke Bowl|Smore|Stone Pot Bibimbap|Crispy Chicken Burger|Kebab with Tzatziki Sauce|" +
                "Dessert Pizza|Foot-long Chili Cheese Dog|Scrambled Egg Toast|Mexican Burrito|Broccoli and Cheese Soup|Jalapeno Popper|Orange Ginger Chicken|Pho|Nachos|" +
                "Lasagna|Cheese Cake|Creamy Spinach Tortellini|Haggis|Baby Back Ribs|Creme Brulee|Beef Wellington|Kings Ramen|Tempura|Tako Tamago|Mini Burgers|" +
                "Beef Pot Roast|Filet Mignon|Escargots a la Bourguignonne|Lobster Tail Dinner|Sloppy Joe|Poutine|Lumberjack Breakfast|Scotch Egg|Pumpkin Bread|" +
                "Candy Apple|Waffle Ice Cream Sandwich|Galaxy Nicecream|Corn Cob|Sweet Potato Fries with Aioli Dip|Banana Cream Pie|Clubhouse Sandwich|Eggs Benedict|" +
                "Beef Stew|Chicken Noodle Soup|Breakfast Burger|Loaded Baked Potato|Bratwurst and Sauerkraut|Beer Battered Fish Burger|Peach Cobbler|Sashimi Platter|" +
                "Taiyaki Ice Cream|Sushi Taco|Candied Fish|Lobster Bisque|Butter Garlic Crab|Clams Casino|Fish Cakes|Ultimate Banana Split|Egg Salad Sandwich|" +
                "Lemon Meringue Pie|Chicken Pot Pie|Worms n Dirt|Fish Sticks and Tartar Sauce|Egg in the Basket|Broken Glass Jello|Harvest Salad|Falafel and Hummus|" +
                "Artisanal Cheese Platter|Ceviche|Cedar Planked Salmon|Shrimp Lettuce Wrap|Plum Pudding|French Onion Soup|Meatball Soup|Chicken Curry|Sticky Rice|" +
                "Couscous|Hotcakes|Mashed Potatoes and Gravy|Perogies|Cast Iron Cinnabuns|Avocado Toast|Boston Creme Doughnut|Chocolate Chip Cookies|" +
                "Cranberry Cheese Ball|Blossom Rolls|Zaru Soba|Gyoza|Assorted Nigiri Sushi|Fruit Sando|Fruit Crepe|Mini Sugar Doughnuts|Summer Rolls|Cherry Tart|" +
                "Grilled Cheese with Berries|Cinnamon French Toast|Seafood Paella|Cabbage Rolls|Borscht|Creamy Cucumber Salad|Blueberry Pie|Cucumber Roll Ups|" +
                "Cucumber Mint Sorbet|Tuna Cucumber Boat|Salmon Tartare|Trash Can Nachos|Century Egg|Ratatouille|Stuffed Pumpkin|Fish and Chips|Dragon Fruit Salad|" +
                "Pastrami Sandwich|Pistachio Ice Cream Cone Cake|Turkish Delight|Blood Orange Souffle|Roast Chicken|Peking Duck with Five Spice Glaze|" +
                "Cranberry and Brie Sandwich|Pumpkin Pie|Pizza Monkey Bread|Milk Cookie Cake|Croissant|Apple Strudel|Buttery Soft Pretzel|Mochi Ice Cream|Cat Cream|" +
                "Chicken Cordon Bleu|Honey Roast Lamb Rack|Pig Roast|Cherry Pie|Strawberry Layer Cake|Bacon Wrapped Dates|Goddess Bowl|Fettuccine Alfredo|" +
                "Mushroom Bun Burger|Chewy Coconut Cookies|Deep Fried Chocolate Bar|Matcha Milk Bread Turtle|Cajun Crawfish Boil|Ocean Cake|Sea Urchin Risotto|" +
                "Mac n Pickle|Garlic Bread|Peanut Butter Brittle|Spaghetti Bolognese|Birds Nest Cake|Cherry Blossom Petit Fours|Groundhog Cake|Moo Cupcake|" +
                "Kiwi Watermelon Creampop|Beer Can Chicken|Witch Finger Cookies|Mimic Cake|Turducken|Baked Cornucopia|Squid Ink Ramen|Killer Ramen|Maple Taffy on Snow|" +
                "Hot Chocolate|Decorate Loaf|Festive Cake|Fortune Cookie|Galaxy Mirror Cake|Geode Wedding Cake";
    }
}
