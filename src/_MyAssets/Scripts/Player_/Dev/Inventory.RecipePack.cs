/*
 * Adds a whole batch of recipe items to the inventory in one call. RecipePack walks a hard-coded
 * list of recipe names and passes each one to AddItemToInventory, another member of the partial
 * Inventory class, with a quantity of 99 and the same remaining arguments. The method keeps no
 * state of its own, so stacking, limits and duplicate handling come from AddItemToInventory, and
 * calling RecipePack again repeats every addition.
 */
using UnityEngine;

public partial class Inventory : MonoBehaviour
{
  /// <summary>
  /// Public and parameterless, so any script holding an Inventory reference can trigger it; it
  /// returns nothing and reports no per-item outcome.
  /// </summary>
  public void RecipePack() {
        // Names are passed through unchanged, so spelling, spacing and capitalisation here are
        // exactly what AddItemToInventory receives. Adding a recipe to the pack means adding its
        // name to this array, and items are added in array order.
        string[] recipeNames = {
            "Hotcakes", "Kings Ramen", "Cabbage Rolls", "Cast Iron Cinnabuns", "Fruit Sando",
            "Kawaii Bento Box", "Onion Ring Burger", "Cedar Planked Salmon", "Smore", "Spring Salad",
            "Takoyaki", "Loaded Baked Potato", "Bagel and Lox", "Ants on a Log", "Eggs Benedict",
            "Apple Pie Overnight Oats", "Dessert Pizza", "Corn Cob", "Beef Pot Roast", "Cherry Tart",
            "Pumpkin Bread", "Ultimate Banana Split", "Mac n Pickle", "Sloppy Joe", "Meatball Soup",
            "Blossom Rolls", "Quiche", "Haggis", "Lobster Bisque", "Avocado Toast",
            "Honey Muffin", "Roasted Grape Crostini", "Worms n Dirt", "Barbeque Bun", "Wild Mushroom Soup",
            "Sashimi Platter", "Nachos", "Salty Chocolate Protein Popcorn", "Coffee Crumb Cake", "Deviled Egg Caviar",
            "Grilled Cheese with Berries", "Calamari", "Deep Dish Pizza", "Baby Back Ribs", "Taiyaki Ice Cream",
            "Butter Garlic Crab", "Sea Urchin Risotto", "Pineapple Boat Fruit Salad", "Chicken Curry", "Teriyaki Jerky",
            "Fish Sticks and Tartar Sauce", "Bratwurst and Sauerkraut", "Boston Creme Doughnut", "Buttery Soft Pretzel", "Foot-long Chili Cheese Dog",
            "Fruit Crepe", "Stone Pot Bibimbap", "Poutine", "Taco Salad", "Sweet Potato Fries with Aioli Dip",
            "Borscht", "Egg Salad Sandwich", "Lasagna", "Candy Apple", "Beef Stew",
            "Mashed Potatoes and Gravy", "Jalapeno Popper", "Zaru Soba", "Kim Chi", "Shrimp Lettuce Wrap",
            "Hardshell Taco", "Falafel and Hummus", "Tempura", "Garlic Bread", "Broccoli and Cheese Soup",
            "High Protein Chocolate Brownies", "Crispy Chicken Burger", "Peach Cobbler", "Filet Mignon", "Mushroom Bun Burger",
            "Chicken Cordon Bleu", "Wedding Cake", "Birds Nest Cake", "Cherry Blossom Petit Fours", "Tako Tamago",
            "Moo Cupcake", "Festive Cake", "Hot Chocolate", "Decorate Loaf", "Kiwi Watermelon Creampop",
            "Fortune Cookie", "Baked Cornucopia", "Mimic Cake", "Killer Ramen", "Tuna Cucumber Boat",
            "Cucumber Roll Ups", "Cucumber Mint Sorbet", "Salmon Tartare", "Fish and Chips", "Dragon Fruit Salad",
            "Pistachio Ice Cream Cone Cake", "Pastrami Sandwich", "Beer Can Chicken", "Cherry Pie", "Cajun Crawfish Boil",
            "Artisanal Cheese Platter", "Turducken", "Maple Taffy on Snow", "Groundhog Cake", "Pig Roast",
            "Blood Orange Souffle", "Schezwan Noodle Sandwich", "Scrambled Egg Toast", "Coconut Acai Bowl", "Roast Chicken",
            "Grilled Fish Skewer", "Veggies and Herb Dip", "Cheese Cake", "Potato Salad", "Bacon Lettuce Tomato",
            "Creme Brulee", "Spinach Dip Bread Bowl", "Orange Ginger Chicken", "Beer Battered Fish Burger", "Greek Salad",
            "Buche de Noel", "Lumberjack Breakfast", "Waffle Ice Cream Sandwich", "Lemon Meringue Pie", "Chicken Noodle Soup",
            "Egg in the Basket", "Sushi Taco", "Clams Casino", "Banana Cream Pie", "Peanut Butter Brittle",
            "Creamy Spinach Tortellini", "Plum Pudding", "Sticky Rice", "Perogies", "Chocolate Chip Cookies",
            "Gyoza", "Escargots a la Bourguignonne", "Okonomiyaki", "Mini Sugar Doughnuts", "Bannock and Raspberry Jam",
            "Cinnamon French Toast", "Creamy Cucumber Salad", "Crab Rangoon", "Fish Cakes", "Birthday Cake",
            "Clubhouse Sandwich", "Lobster Tail Dinner", "Carrot Cake", "Ceviche", "Temaki Roll",
            "Galaxy Nicecream", "Spaghetti Bolognese", "Tapas", "Pho", "Couscous",
            "Chicken Pot Pie", "Scotch Egg", "Cranberry Cheese Ball", "Fettuccine Alfredo", "Mexican Burrito",
            "Mini Burgers", "Seafood Paella", "Bacon Wrapped Dates", "Breakfast Burger", "Vegetable Stir Fry",
            "Stuffed Eggplant", "Summer Rolls", "Kebab with Tzatziki Sauce", "Beef Wellington", "Thai Green Papaya Salad",
            "Clam Chowder", "Barbeque Chicken Wings", "Assorted Nigiri Sushi", "Broken Glass Jello", "Giant Cinnamon Roll",
            "Candied Fish", "French Onion Soup", "Gnocchi", "Poke Bowl", "Harvest Salad",
            "Stuffed Pumpkin", "Witch Finger Cookies", "Squid Ink Ramen", "Cranberry and Brie Sandwich", "Pumpkin Pie",
            "Pizza Monkey Bread", "Milk Cookie Cake", "Geode Wedding Cake", "Galaxy Mirror Cake", "Strawberry Layer Cake",
            "Turkish Delight", "Blueberry Pie", "Ratatouille", "Peking Duck with Five Spice Glaze", "Mochi Ice Cream",
            "Apple Strudel", "Honey Roast Lamb Rack", "Croissant", "Goddess Bowl", "Cat Cream",
            "Deep Fried Chocolate Bar", "Chewy Coconut Cookies", "Century Egg", "Trash Can Nachos", "Matcha Milk Bread Turtle",
            "Ocean Cake"
        };

        // Each name produces exactly one AddItemToInventory call and nothing is filtered, so a
        // name listed twice would be passed twice.
        foreach (string recipeName in recipeNames)
        {
            // Every argument except the name is a literal, so all recipes get the same values: 99
            // in the second position, the "Loading" string in the third, then zeros, an empty
            // string, a run of 1f floats, more zeros, and the two booleans false then true.
            // Changing a literal here changes it for every recipe at once. The arguments are
            // positional, so they must stay in the declared parameter order; a value shifted by
            // one slot can land in a neighbouring parameter of the same type without any compile
            // error.
            AddItemToInventory(recipeName, 99, "Loading", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
        }
    }
}
