using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Pets, livestock and enemies: the holders of the creatures in the scene (found by tag), of the pets
        /// following the player and of the enemies; the player's animation; the skills button's two looks; the damage, heal and energy numbers' textures (0 to 99); the creature prefabs
        /// (host/Prefabs.Creatures.cs) before the plain ones.
        /// </summary>
        static partial void Creatures(Inventory inv)
        {
            inv.creaturesInSceneReference = new GameObject("Creatures In Scene") { tag = "CreaturesInScene" };
            inv.petsReference = new GameObject("Following Pets") { tag = "FollowingPets" };
            inv.enemiesInSceneReference = new GameObject("Enemies In Scene") { tag = "EnemiesInScene" };
            foreach (var kind in new[] { "damage", "damageRed", "damageCrit", "damageCritRed", "energy", "healDamage" })
                typeof(Inventory).GetField(kind + "Textures").SetValue(inv, Enumerable.Range(0, 100).Select(i => (Texture)Placeholder.Make(typeof(Texture2D), kind + " " + i)).ToArray());
            // The player's animation, whose frames the popups show as the player's face.
            var sprite = inv.playerReference.transform.Find("Sprite").gameObject;
            if (sprite.GetComponent<CharAnimation>() == null) sprite.AddComponent<CharAnimation>();
            // The skills menu button: without, then with skill points to spend.
            inv.referenceSkillsMenuButtonSprites = new[] { (Sprite)Placeholder.Make(typeof(Sprite), "Skills"), (Sprite)Placeholder.Make(typeof(Sprite), "Skills Points") };
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.Creature(path) ?? plain(path);
        }
    }
}
