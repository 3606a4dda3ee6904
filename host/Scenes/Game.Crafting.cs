using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The machines that placed blueprints become (Fixtures/NAME). The recipe book's recipe page (the book's tab 1) as
        /// SwitchToSpecificCookingRecipe fills it, by child index: the dish's big picture (0), its name (1), its icon (2), the
        /// nine ingredients (3: each a button that adds it to the pot), the description (5), the cook's portrait (6), the
        /// mark of a dish cooked before (10) and the preferred pot (11); the rest is the page's art. The big pictures, one a recipe,
        /// and the cook's portraits (30 a portrait, 49 of them); the table of contents' entries in their 17-pixel grid.
        /// </summary>
        static partial void CraftingAndCooking(Inventory inv)
        {
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.Machine(path) ?? plain(path);

            var page = inv.RecipeBook_TabsRef.transform.GetChild(1);
            UI("Picture", page, typeof(Image));
            UI("Name", page, typeof(TextMeshPro));
            UI("Dish", page, typeof(Image), typeof(ItemData));
            var ingredients = UI("Ingredients", page);
            for (int i = 0; i < 9; i++)
                UI("Ingredient " + (i + 1), ingredients.transform, typeof(Image), typeof(ItemData)).AddComponent<RecipeBookHover>().isAddToPotButton = true;
            UI("Frame", page, typeof(Image));
            UI("Description", page, typeof(TextMeshPro));
            UI("Portrait", page, typeof(Image));
            for (int i = 7; i < 10; i++) UI("Art " + i, page, typeof(Image));
            UI("Cooked Before", page, typeof(Image));
            UI("Preferred Pot", page, typeof(Image), typeof(ItemData)).AddComponent<RecipeBookHover>().isCookingContainerInfo = true;
            inv.BigRecipeImages = Sprites("Big Recipe", Prefabs.Dishes.Split('|').Length);
            if (inv.DialogPortrait_Sprites.Length == 0) inv.DialogPortrait_Sprites = Sprites("Dialog Portrait", 49 * 30);
            ((RectTransform)inv.RecipeItemInCookbookTOCPrefab.transform).sizeDelta = new Vector2(16, 16);
        }
    }
}
