using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The game's in-game settings asset (newIngameSettings: the hints' offsets), held by the scene's GameLoopHelper
        /// as the scene holds it (the race sign's, the interior items' and the bowls' hints read it); the race's GUI; the snowboarding machine.
        /// </summary>
        static partial void RacingAndFestivals(Inventory inv)
        {
            Set(inv.GetComponent<GameLoopHelper>(), "ingameSettings", ScriptableObject.CreateInstance<newIngameSettings>());
            RacingGUI(inv);
            // The snowboarding machine in the Game Hall's room 2 (the level-2 rooms, where the townsfolk gather near it).
            Machine(inv.ZoneReferences[210].transform.Find("The Game Hall"), "Snowboarding", RepairThis.Types.Snowboarding, new Vector3(1303.96f, 10f, 11.02f) + new Vector3(0f, 1f, 2f));
            FestivalMachines(inv);
        }

        /// <summary>
        /// The festivals' free machines, among their festival's objects (on only on its day): at the east edge of the
        /// Spring Planting Festival's grounds in the town (the festival chopper is the one the player's axe chops in the
        /// town) the chopper with its log, pickaxe power with its lights and rock, target shooting with its targets' stand;
        /// the egg festival's chicken dance at the Chicken Festival on the other farm.
        /// </summary>
        static void FestivalMachines(Inventory inv)
        {
            var spring = inv.SpringPlantingFestivalRef.transform;
            GameObject Part(string name, Transform under, Vector3 at)
            {
                var go = new GameObject(name);
                go.transform.SetParent(under, false);
                go.transform.position = at;
                return go;
            }
            var chopperAt = new Vector3(206f, 5f, 23f);
            Machine(spring, "Chopper", RepairThis.Types.Chopper2, chopperAt);
            var chopper = inv.Chopper2Ref.GetComponent<ChopperLogic>();
            chopper.TypeOfChopper = 1;
            chopper.SectionsRef = Part("Log", spring, chopperAt + new Vector3(1.5f, -1f, 0f));
            chopper.CameraParentRef = Part("Chopper View", spring, chopperAt);

            var pickaxeAt = new Vector3(209f, 5f, 23f);
            Machine(spring, "Pickaxe Power", RepairThis.Types.PickaxePower2, pickaxeAt);
            var pickaxe = inv.PickaxePower2Ref.GetComponent<PickaxePowerLogic>();
            pickaxe.RockHolderRef = Part("Rock", spring, pickaxeAt + new Vector3(1f, -1f, 0f));
            pickaxe.CameraParentRef = Part("Pickaxe Power View", spring, pickaxeAt);
            pickaxe.IndicatorLights = Part("Lights", spring, pickaxeAt + new Vector3(0f, 1f, 0.5f));
            for (int i = 0; i < 10; i++) Part("Light " + i, pickaxe.IndicatorLights.transform, pickaxeAt + new Vector3(0f, 1f + 0.2f * i, 0.5f)).AddComponent<MeshRenderer>();

            var shootingAt = new Vector3(212f, 5f, 23f);
            Machine(spring, "Target Shooting", RepairThis.Types.TargetShooting2, shootingAt);
            inv.TargetShooting2Ref.transform.position = shootingAt + new Vector3(0f, 0f, 2f);
            inv.TargetShooting2LogicRef = inv.TargetShooting2Ref.GetComponent<TargetShootingLogic>();
            inv.TargetShooting2LogicRef.TypeOfTargetShooting = 1;
            inv.TargetShooting2LogicRef.CameraParentRef = Part("Target Shooting View", spring, shootingAt);

            Machine(inv.ChickenFestivalRef.transform, "Chicken Dance", RepairThis.Types.ChickenDance, new Vector3(131.5f, 1f, 3.5f));
        }

        /// <summary>
        /// The race's GUI (off until a race): the sprint button (its click sprints the player's pet) with its four frames, the pet's energy bar (child 1 of
        /// the ability GUI), the placings of the first three (each its picture, child 1, and its name, child 4); the
        /// player's ears, which the race hands to the racing pet.
        /// </summary>
        static void RacingGUI(Inventory inv)
        {
            var racing = inv.referenceTo_RacingLogic;
            var canvas = Canvas("Racing Canvas").transform;
            var sprint = UI("Sprint", canvas, typeof(Image), typeof(Button));
            sprint.SetActive(false);
            racing.SprintingButtonRef = sprint.GetComponent<Button>();
            racing.SprintingButtonRef.onClick.AddListener(inv.TryToStartSprinting);
            racing.SprintingButtonImageRef = sprint.GetComponent<Image>();
            racing.SprintingIconSprites = ArcadeArt("Sprinting Icon", 4);
            var ability = inv.referenceTo_racingAbilityAndEnergyGUI = UI("Racing Ability And Energy", canvas);
            UI("Frame", ability.transform, typeof(Image));
            UI("Energy", ability.transform, typeof(Image));
            ability.SetActive(false);
            var placings = inv.referenceTo_RacingPlacementGUI = UI("Racing Placement", canvas);
            foreach (var i in Enumerable.Range(1, 3))
            {
                var placing = UI("Place " + i, placings.transform).transform;
                UI("Frame", placing, typeof(Image));
                UI("Picture", placing, typeof(Image));
                UI("Place", placing, typeof(Image));
                UI("Bar", placing, typeof(Image));
                Label("Name", UI("Name", placing).transform, "");
            }
            placings.SetActive(false);
            if (inv.playerReference.GetComponent<AudioListener>() == null) inv.playerReference.AddComponent<AudioListener>();
            // The puffs of a sprinting racer, drawn from the scene's pool of them (filled at its start).
            var puff = inv.referenceTo_PetSprintingPuffEffect = UnityEngine.StandIn.Engine.BuildAsset(() => new GameObject("Pet Sprinting Puff", typeof(ParticleSystem), typeof(ParticleSystemRenderer), typeof(DestroyThisAfterTime)));
            var pooling = UnityEngine.Object.FindObjectOfType<PoolingManager>(true) ?? new GameObject("Pooling Manager").AddComponent<PoolingManager>();
            Set(pooling, "poolables", new System.Collections.Generic.List<poolIten> { new poolIten { poolName = puff.name, item = puff, PoolNumber = 10 } });
        }
    }
}
