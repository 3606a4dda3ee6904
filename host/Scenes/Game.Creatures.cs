using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Pets, livestock and enemies: the holder of the pets following the player; the damage, heal and energy
        /// numbers' textures (0 to 99); the player's animation (frames up to the slingshot's 294) and the slingshot's
        /// stone; the skills button's two looks; the creature prefabs (host/Prefabs.Creatures.cs) before the plain ones;
        /// the player's barn and chicken coop; the animal store.
        /// </summary>
        static partial void Creatures(Inventory inv)
        {
            inv.petsReference = GameObject.FindWithTag("FollowingPets") ?? new GameObject("Following Pets") { tag = "FollowingPets" };
            foreach (var kind in new[] { "damage", "damageRed", "damageCrit", "damageCritRed", "energy", "healDamage" })
                typeof(Inventory).GetField(kind + "Textures").SetValue(inv, Enumerable.Range(0, 100).Select(i => (Texture)Placeholder.Make(typeof(Texture2D), kind + " " + i)).ToArray());
            var sprite = inv.playerReference.transform.Find("Sprite").gameObject;
            var animation = sprite.GetComponent<CharAnimation>() ?? sprite.AddComponent<CharAnimation>();
            if (animation.sprites.Length < 295) System.Array.Resize(ref animation.sprites, 295);
            inv.SlingshotProjectile_Reference = Engine.BuildAsset(SlingshotProjectile);
            if (inv.referenceSkillsMenuButtonSprites == null || inv.referenceSkillsMenuButtonSprites.Length < 2)
                inv.referenceSkillsMenuButtonSprites = new[] { (Sprite)Placeholder.Make(typeof(Sprite), "Skills"), (Sprite)Placeholder.Make(typeof(Sprite), "Skills Points") };
            // The crumbs that eating scatters (the player's, a pet's): their texture's maker on the Inventory object, the effect.
            inv.gameObject.AddComponent<CrumbTextureConstruction>();
            inv.CustomCrumbs_Effect_Prefab = Engine.BuildAsset(() => new GameObject("Custom Crumbs", typeof(ParticleSystem), typeof(ParticleSystemRenderer)));
            // The player's EXP in the game's GUI, below health and energy, which tells its value when hovered.
            var exp = UI("Player EXP", GameObject.Find("Game Canvas").transform, typeof(UnityEngine.UI.Image));
            exp.AddComponent<HoveringInformation>().TextType = HoveringInformation.TextTypes.DisplayPlayerExp;
            ((RectTransform)exp.transform).sizeDelta = new Vector2(50, 50);
            exp.transform.localPosition = new Vector3(-920, -440, 0);
            // The player's skill tree as the scene opens it: every skill takes a skill point (no code of the game's opens one).
            foreach (var f in typeof(Inventory).GetFields().Where(f => f.Name.StartsWith("playerSkill_") && f.Name.EndsWith("_Available"))) f.SetValue(inv, true);
            // The following pet's GUI (off until play turns it on): the holder of its small GUI (child 0); its skill tree's holder.
            inv.petGUIReference = UI("Pet GUI", GameObject.Find("Game Canvas").transform);
            UI("Small Pet GUI", inv.petGUIReference.transform).transform.localPosition = new Vector3(-600, 440, 0);
            inv.petGUIReference.SetActive(false);
            // The pet's stats window's holder in the game's GUI, and the icons its stats show: gender, happiness, a food not yet found.
            inv.petGUIReferencePetFullHolder = UI("Pet Stats", GameObject.Find("Game Canvas").transform);
            inv.CreatureStatsGenderIcons = Sprites("Pet Gender", 2);
            inv.CreatureStatsHappinessIcons = Sprites("Pet Happiness", 4);
            inv.CreatureStatsFavoriteDislikedFoodIcons = Sprites("Pet Food", 1);
            inv.petGUIReferencePetSkillTreeHolder = UI("Pet Skill Tree", GameObject.Find("Game Canvas").transform);
            BarnAndCoop(inv);
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.Creature(path) ?? plain(path);
            AnimalStore(inv);
        }

        /// <summary>
        /// The Veggie Barn, the animal store: its door on the other farm before the spot the store's leavers stand on
        /// (variation 10), and inside (Shop Zone, spot 160) the way out and the animals for sale a step from the
        /// entrance, not the player's until bought (canBuy, at canBuyCost).
        /// </summary>
        static void AnimalStore(Inventory inv)
        {
            var door = new GameObject("Animal Store - Door");
            door.transform.SetParent(inv.ZoneReferences[20].transform, false);
            door.transform.position = new Vector3(133.85f, 1.4f, 10.2f);
            door.AddComponent<SpriteRenderer>();
            door.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 2f);

            var entrance = new Vector3(411f, 10f, -0.35f);
            Exit(inv, 210, "Veggie Barn - To Other Farm", entrance + new Vector3(0, 0, -6f), 20, 10);
            var animals = inv.ZoneReferences[210].transform.Find("Creatures In Scene");
            ForSale(animals, "Chicken", entrance + new Vector3(-2f, 0, 2.5f), 500);
            ForSale(animals, "Cow", entrance + new Vector3(2f, 0, 2.5f), 1500);
        }

        /// <summary>
        /// The player's barn and chicken coop, in the home zone beside the house's rooms (where livestock is fed overnight:
        /// the barn x 105 to 150, the coop x 62.7 to 85): the home zone's creature holder, where livestock won at the auction
        /// stands (the barn's at 126.6, 8.3, the coop's at 70.6, 7.17); their floors; the spot each door puts the player
        /// (2.5 south of where animals called in wander to); the doors on the farm east and west of the house's, the spots
        /// before them (variations 5 and 11) and the ways back out south of the buildings' spots.
        /// </summary>
        static void BarnAndCoop(Inventory inv)
        {
            inv.CreaturesInSceneRef_ForPlayerHomeZone = inv.ZoneReferences[200].transform.Find("Creatures In Scene").gameObject;
            inv.V3Location_SpawnInsidePlayerBarn = new Vector3(126.6f, 10f, 5.8f);
            inv.V3Location_InFarmNearBarnExit = new Vector3(81.5f, 10.75f, 36f);
            Outbuilding(inv, "Barn", inv.V3Location_SpawnInsidePlayerBarn, 105f, 150f, inv.V3Location_InFarmNearBarnExit, 5);
            inv.V3Location_SpawnInsidePlayerChickenCoop = new Vector3(70.6f, 10f, 4.67f);
            inv.V3Location_InFarmNearCoopExit = new Vector3(74.5f, 10.75f, 36f);
            Outbuilding(inv, "Chicken Coop", inv.V3Location_SpawnInsidePlayerChickenCoop, 62.7f, 85f, inv.V3Location_InFarmNearCoopExit, 11);
        }

        /// <summary>A building of the farm's inside the home zone: its floor from x west to east, its door on the farm north of the spot before it, the way back.</summary>
        static void Outbuilding(Inventory inv, string name, Vector3 inside, float west, float east, Vector3 nearExit, int variation)
        {
            Ground(inv.ZoneReferences[200], new Vector3((west + east) / 2, 9.5f, inside.z + 1.7f), new Vector3(east - west, 1, 22));
            Clickable(inv.ZoneReferences[0].transform, name + " - Door", nearExit + new Vector3(0, 0, 3f));
            Exit(inv, 200, name + " - To Farm", inside - new Vector3(0, 0, 6f), 0, variation);
        }

        static void ForSale(Transform holder, string kind, Vector3 at, int cost)
        {
            var animal = Prefabs.Creature("Creatures/Pets/" + kind);
            Wire.FromPrefab.Add(animal);
            animal.transform.SetParent(holder, false);
            animal.transform.position = at;
            var stats = animal.GetComponent<CreatureStats>();
            stats.canBuy = true;
            stats.canBuyCost = cost;
            stats.playerOwnsPet = false;
            animal.GetComponentInChildren<creatureAnimation>().sprites = ArcadeArt(kind, 49);
        }

        /// <summary>The slingshot's stone: it flies on; its impact trigger (child 0) sets off its small blast (child 1).</summary>
        static GameObject SlingshotProjectile()
        {
            var shot = new GameObject("Slingshot Projectile");
            shot.AddComponent<SlingshotProjectile>();
            var impact = new GameObject("Impact");
            impact.transform.SetParent(shot.transform, false);
            impact.AddComponent<SphereCollider>().isTrigger = true;
            impact.GetComponent<SphereCollider>().radius = 0.2f;
            impact.AddComponent<SlingshotProjectileImpact>();
            var blast = new GameObject("Blast");
            blast.transform.SetParent(shot.transform, false);
            SceneHost.BuildWhenReached(blast);
            blast.AddComponent<bomb>();
            return shot;
        }
    }
}
