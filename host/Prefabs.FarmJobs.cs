using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Prefabs
    {
        static Sprite[] fixtureArt;

        /// <summary>
        /// The fixtures that world generation and the tools reach (Environment/...), or null for other paths: the
        /// root named after the fixture (the code reads "Rock", "Mound", "Giant" in it) with its Wiggle, and child 0
        /// with the fixture's script, its sprite and the 2D collider that the pointer's rays hit. A rock's size and
        /// colour, a log's size and a tree's kind come from the name, as the game's prefabs are named.
        /// </summary>
        public static GameObject FarmFixture(string path)
        {
            if (!path.StartsWith("Environment/")) return null;
            var name = path.Substring(path.LastIndexOf('/') + 1);
            fixtureArt ??= Scenes.Art<Sprite>("Fixture Sprite", 12);
            var root = new GameObject(name);
            root.AddComponent<Wiggle>();
            var body = Child(root, "Sprite");
            body.AddComponent<SpriteRenderer>().sprite = fixtureArt[0];
            if (path.StartsWith("Environment/Rocks/"))
            {
                var rock = body.AddComponent<InteractableRock>();
                rock.RockSize = Size<InteractableRock.RockSizes>(name, InteractableRock.RockSizes.Small);
                foreach (InteractableRock.RockTypes t in Enum.GetValues(typeof(InteractableRock.RockTypes)))
                    if (name.Replace(" ", "").Contains(t.ToString())) rock.RockType = t;
            }
            else if (path.StartsWith("Environment/Trees/") || path.StartsWith("Environment/Bushes/") || path.StartsWith("Environment/Logs/"))
            {
                var stump = body.AddComponent<InteractableStump>();
                stump.sprites = (Sprite[])fixtureArt.Clone();
                if (path.StartsWith("Environment/Logs/"))
                {
                    stump.LogType = name.Contains("Giant") ? InteractableStump.LogTypes.Giant : Size<InteractableStump.LogTypes>(name, InteractableStump.LogTypes.Small);
                    stump.hp = new[] { 3, 6, 10, 15, 350 }[(int)stump.LogType];
                }
                else if (path.StartsWith("Environment/Bushes/")) stump.isBush = true;
                else
                {
                    stump.isTree = true;
                    foreach (InteractableStump.TreeTypes t in Enum.GetValues(typeof(InteractableStump.TreeTypes)))
                        if (name.Replace(" ", "").StartsWith(t.ToString())) stump.TreeType = t;
                }
            }
            else if (path.StartsWith("Environment/Mounds/")) body.AddComponent<InteractableMound>();
            else if (path.StartsWith("Environment/Weeds/")) body.AddComponent<Weed>().weedType = name;
            // The rest is scenery that the code only places.
            else return root;
            body.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-0.5f, 0), new Vector2(0.5f, 0), new Vector2(0.5f, 1), new Vector2(-0.5f, 1) };
            return root;
        }

        /// <summary>The crops that the game's seeds grow into, and the days they take to ripen (as the seeds' dictionary gives them).</summary>
        static readonly (string, int)[] Crops = ("Wild Root 3|Carrot 4|Potato 5|Onion 6|Turnip 4|Sweet Potato 6|Garlic 5|Radish 4|Beet 5|Ginger 6|Icy Root 4|" +
            "Bean 4|Cucumber 5|Herb 5|Pea 5|Gourd 5|Asparagus 5|Corn 6|Pumpkin 7|Rhubarb 5|Hops 8|Sunflower 6|Lettuce 5|Celery 6|Broccoli 5|Spinach 4|" +
            "Bok Choy 5|Cauliflower 5|Kale 4|Cabbage 5|Kohlrabi 5|Dinosaur Kale 6|Tomato 5|Zucchini 5|Bell Pepper 5|Cantaloupe 7|Squash 5|Chili Pepper 5|" +
            "Watermelon 7|Eggplant 6|Artichoke 6|Cherry Tomato 5|Strawberry 6|Honeydew Melon 7|Jalapeno Pepper 5|Rice 6|Wheat 6|Barley 6|Rye 6|Oats 6|Millet 5")
            .Split('|').Select(c => (c.Substring(0, c.LastIndexOf(' ')), int.Parse(c.Substring(c.LastIndexOf(' ') + 1)))).ToArray();

        /// <summary>The icons of what the crops give, in their sizes (a harvest gives "Small X", "X" or "Large X").</summary>
        static partial void FarmJobs(string folder, System.Collections.Generic.List<string> names)
        {
            if (folder.TrimEnd('/') != "Items/InventorySprites/itemSprites") return;
            foreach (var (crop, _) in Crops) names.AddRange(new[] { "Small " + crop, crop, "Large " + crop });
        }

        /// <summary>
        /// The crops that seeds grow into (the scene's plant prefabs, "NAME Plant", which a save's crops load from
        /// Resources' Plants/ too), each maturing in the days its seeds take: child 0 with PlantLogic, its sprite, wind
        /// and 2D collider.
        /// </summary>
        public static GameObject[] Plants(Transform holder) => Crops.Select(c => { var plant = Plant(c.Item1 + " Plant"); plant.transform.SetParent(holder, false); return plant; }).ToArray();

        public static GameObject Plant(string name)
        {
            var days = Crops.FirstOrDefault(c => c.Item1 + " Plant" == name).Item2;
            if (days == 0) return null;
            fixtureArt ??= Scenes.Art<Sprite>("Fixture Sprite", 12);
            var plant = new GameObject(name);
            var body = Child(plant, "Sprite");
            body.AddComponent<SpriteRenderer>();
            body.AddComponent<Torvatra.WelroRex.SpriteWind>();
            body.AddComponent<PolygonCollider2D>();
            var logic = body.AddComponent<PlantLogic>();
            logic.ageOfMaturityInDays = days;
            logic.sprite_0 = logic.sprite_1 = logic.sprite_2 = logic.sprite_3 = logic.sprite_4 = logic.sprite_5 = fixtureArt[0];
            logic.sprite_6 = logic.sprite_7 = logic.sprite_8 = logic.sprite_9 = logic.sprite_10 = fixtureArt[1];
            logic.sprite_Expired = logic.sprite_Expired2 = fixtureArt[2];
            return plant;
        }

        /// <summary>The size a fixture's name starts with ("Very Small", "Small Tall", "Medium"...).</summary>
        static T Size<T>(string name, T fallback) where T : struct, Enum
        {
            var words = name.Replace(" ", "");
            foreach (T s in Enum.GetValues(typeof(T))) if (words.StartsWith(s.ToString())) fallback = s;
            return fallback;
        }
    }
}
