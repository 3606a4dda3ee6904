using System;
using Pathfinding;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Prefabs
    {
        static Sprite[] npcSheet;

        /// <summary>
        /// What a new game spawns into the world, or null for other paths. NPCs/NAME: NPCStats and the walker on
        /// the root, the animated sprite with its sheet (walking, idle, faces, then the snail form from 150) as child. Creatures/Pets/NAME (the NPCs' animals): stats, walker and collider on the
        /// root; the sprite child (0) with its construction and animation slots (up to 48), the wandering target (2).
        /// </summary>
        public static GameObject NewGameWorld(string path)
        {
            var name = path.Substring(path.LastIndexOf('/') + 1);
            if (path.StartsWith("NPCs/"))
            {
                var npc = new GameObject(name);
                npc.AddComponent<AIPath>();
                npc.AddComponent<AIDestinationSetter>();
                npc.AddComponent<NPCStats>();
                var sprite = Child(npc, "Sprite");
                sprite.AddComponent<SpriteRenderer>();
                npcSheet ??= Scenes.Art<Sprite>("NPC Sprite", 300);
                sprite.AddComponent<npcAnimation>().sprites = npcSheet;
                return npc;
            }
            if (path.StartsWith("Creatures/Pets/"))
            {
                var pet = new GameObject(name);
                pet.AddComponent<AIPath>();
                pet.AddComponent<AIDestinationSetter>();
                pet.AddComponent<SphereCollider>();
                var stats = pet.AddComponent<CreatureStats>();
                if (Enum.TryParse<CreatureStats.CreatureTypes>(name.Replace(" ", ""), out var type)) stats.CreatureType = type;
                stats.creatureName = name;
                var sprite = Child(pet, "Sprite");
                sprite.AddComponent<SpriteRenderer>();
                sprite.AddComponent<SpriteMaker>();
                sprite.AddComponent<CreatureSpriteConstruction>();
                sprite.AddComponent<creatureAnimation>().sprites = new Sprite[49];
                SceneHost.BuildWhenReached(Child(pet, "Shadow"));
                Child(pet, "Wandering Target");
                return pet;
            }
            return null;
        }

        static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }
    }
}
