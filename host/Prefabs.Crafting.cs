using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>The machines that the blueprint items name ("Furnace Blueprint" places Fixtures/Furnace).</summary>
        static IEnumerable<string> Machines() => Object.FindObjectOfType<Inventory>(true).Collectionist_ListOf_Blueprints.Select(b => b.Replace(" Blueprint", ""));

        /// <summary>
        /// The blueprints' preview sprites, one by each machine's name (the held blueprint shows it where it would stand); the
        /// item icon that the recipe book's page shows in an empty ingredient's place.
        /// </summary>
        static partial void Crafting(string folder, List<string> names)
        {
            if (folder.TrimEnd('/') == "Environment/Fixture Sprites") names.AddRange(Machines());
            if (folder.TrimEnd('/') == "Items/InventorySprites/itemSprites") names.Add("Nothing");
        }

        /// <summary>
        /// Fixtures/NAME for each machine that a blueprint places, or null for other paths: the root named after it, and
        /// child 0 with its InteractableFixture (the machine's processing, hover text and clicks), its sprite, sound and the
        /// 2D collider that the pointer's rays hit; under it the four slots that show what was put in.
        /// </summary>
        public static GameObject Machine(string path)
        {
            if (!path.StartsWith("Fixtures/")) return null;
            var name = path.Substring("Fixtures/".Length);
            if (!Machines().Contains(name)) return null;
            var art = Scenes.Art<Sprite>(name, 4);
            var root = new GameObject(name);
            var body = Child(root, "Sprite");
            body.AddComponent<SpriteRenderer>().sprite = art[0];
            body.AddComponent<AudioSource>().enabled = false;
            body.AddComponent<BoxCollider2D>().size = new Vector2(1f, 1.5f);
            for (int i = 1; i <= 4; i++) Child(body, "Item " + i).AddComponent<SpriteRenderer>();
            var fixture = body.AddComponent<InteractableFixture>();
            fixture.fixtureName = name;
            (fixture.NormalSprite, fixture.ProcessingSprite, fixture.ProcessingSprite2, fixture.ProcessingSprite3) = (art[0], art[1], art[2], art[3]);
            fixture.AnimationSprites = art;
            fixture.isStormSpike = name == "Storm Spike";
            fixture.isFishTrap = name == "Fish Trap";
            fixture.isSprinkler = name.Contains("Sprinkler");
            return root;
        }
    }
}
