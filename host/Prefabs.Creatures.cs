using System;
using Pathfinding;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// Creatures/Pets/NAME and Creatures/Enemies/NAME: the creature's stats, path-finding and collider on the root,
        /// its sprite child (index 0) with the renderer and animation; a pet's sprite is built by its SpriteMaker; an
        /// enemy's shadow (1) and wandering spot (2).
        /// Other paths: null.
        /// </summary>
        public static GameObject Creature(string path)
        {
            bool pet = path.StartsWith("Creatures/Pets/"), enemy = path.StartsWith("Creatures/Enemies/");
            if (!pet && !enemy) return null;
            // An enemy is built whole: the game asks enemies whether they are spawners (GetComponent<monsterSpawner>).
            var root = pet ? Build(path) : new GameObject(path.Substring(path.LastIndexOf('/') + 1), typeof(RectTransform));
            root.AddComponent<AIPath>();
            root.AddComponent<AIDestinationSetter>();
            root.AddComponent<SphereCollider>();
            // The sprite is built whole: a game script asked of it is the one it holds, none is added.
            var sprite = new GameObject("Sprite");
            sprite.transform.SetParent(root.transform, false);
            sprite.AddComponent<SpriteRenderer>();
            string kind = root.name.Replace(" ", "");
            if (pet)
            {
                var stats = root.AddComponent<CreatureStats>();
                if (Enum.TryParse<CreatureStats.CreatureTypes>(kind, out var type)) stats.CreatureType = type;
                stats.creatureName = root.name;
                sprite.AddComponent<SpriteMaker>();
                sprite.AddComponent<CreatureSpriteConstruction>();
                // What the pointer's clicks meet (in 2D) to buy, pet or command it.
                sprite.AddComponent<BoxCollider2D>();
                // The animation's slots, as many as the sprite construction fills (up to slot 48).
                sprite.AddComponent<creatureAnimation>().sprites = new Sprite[49];
                // For the racetrack: the track's follower, the tilt to the ground and the race's ears, off until a race.
                root.AddComponent<Dreamteck.Splines.SplineFollower>().enabled = false;
                root.AddComponent<AlignWithTerrainNormal>().enabled = false;
                root.AddComponent<AudioListener>().enabled = false;
            }
            else
            {
                root.AddComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();
                root.AddComponent<Rigidbody>();
                root.AddComponent<Rigidbody2D>();
                var stats = root.AddComponent<enemyStats>();
                if (Enum.TryParse<enemyStats.EnemyTypes>(kind, out var type)) stats.EnemyType = type;
                stats.enemyName = root.name;
                sprite.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
                sprite.AddComponent<enemyAnimation>();
                sprite.AddComponent<Torvatra.WelroRex.EnemyHitEffect>();
                // Its shadow (child 1) and the spot it wanders to (child 2, which its animation moves about).
                new GameObject("Shadow").transform.SetParent(root.transform, false);
                new GameObject("Wandering Target").transform.SetParent(root.transform, false);
            }
            return root;
        }
    }
}
