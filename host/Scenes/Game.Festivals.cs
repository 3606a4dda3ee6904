using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The game's in-game settings asset (newIngameSettings: the hints' offsets), held by the scene's GameLoopHelper
        /// as the scene holds it (the race sign's, the interior items' and the bowls' hints read it); the race's GUI.
        /// </summary>
        static partial void RacingAndFestivals(Inventory inv)
        {
            Set(inv.GetComponent<GameLoopHelper>(), "ingameSettings", ScriptableObject.CreateInstance<newIngameSettings>());
            RacingGUI(inv);
        }

        /// <summary>
        /// The race's GUI (off until a race): the sprint button with its four frames, the pet's energy bar (child 1 of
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
            // The puffs of a sprinting racer, drawn from the scene's pool.
            if (UnityEngine.Object.FindObjectOfType<PoolingManager>(true) == null) new GameObject("Pooling Manager").AddComponent<PoolingManager>();
            inv.referenceTo_PetSprintingPuffEffect = UnityEngine.StandIn.Engine.BuildAsset(() => new GameObject("Pet Sprinting Puff", typeof(ParticleSystem), typeof(ParticleSystemRenderer), typeof(DestroyThisAfterTime)));
        }
    }
}
