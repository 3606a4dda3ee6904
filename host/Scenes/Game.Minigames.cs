using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The arcade's minigame panels: inactive until a machine opens one; their buttons call the logic as the prefabs' events do.</summary>
        static partial void Minigames(Inventory inv)
        {
            // Paying to play adds to the card quests, which reset the player's movement bonuses on its controller.
            if (inv.playerReference.GetComponent<KinematicCharacterController.Examples.ExampleCharacterController>() == null)
                inv.playerReference.AddComponent<KinematicCharacterController.Examples.ExampleCharacterController>();
            var canvas = Canvas("Arcade Canvas");
            inv.SlotMachineRef = SlotMachine(canvas.transform);
            inv.PrizeWheelRef = PrizeWheel(canvas.transform);
        }

        static GameObject Panel(string name, Transform parent)
        {
            var panel = UI(name, parent);
            SceneHost.BuildWhenReached(panel);
            panel.SetActive(false);
            return panel;
        }

        static void Buttons(Transform parent, params (string name, Action action)[] buttons)
        {
            foreach (var (name, action) in buttons)
            {
                var button = UI(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
                button.onClick.AddListener(() => action());
            }
        }

        static Sprite[] Art(string name, int n) => Enumerable.Range(0, n).Select(i => (Sprite)Placeholder.Make(typeof(Sprite), name + " " + i)).ToArray();

        /// <summary>The slot machine: three reels of nine symbols, a lever and three reel stoppers.</summary>
        static GameObject SlotMachine(Transform parent)
        {
            var panel = Panel("Slot Machine", parent);
            var slot = panel.AddComponent<SlotMachineLogic>();
            slot.buttonSprites = Art("Slot Button", 4);
            slot.spinKnobSprites = Art("Spin Knob", 7);
            slot.StopperIndictorLightSprites = Art("Stopper Light", 3);
            slot.SlotMachineSprites = Art("Slot Symbol", 10);
            slot.SlotMachineSprites_Fishing = Art("Slot Fish", 10);
            slot.SlotMachineSprites_FishingBonus = Art("Slot Fish Bonus", 10);
            slot.PrizeValues = new[] { 10, 15, 20, 25, 30, 40, 50, 75, 100 };
            slot.Reel1PositionsRemapped = Enumerable.Range(0, 9).ToArray();
            slot.Reel2PositionsRemapped = Enumerable.Range(0, 9).ToArray();
            slot.Reel3PositionsRemapped = Enumerable.Range(0, 9).ToArray();
            Buttons(panel.transform, ("Spin", slot.PullLever), ("Auto Spin", slot.PullLever_Auto),
                ("Stop Reel 1", slot.StopReel1), ("Stop Reel 2", slot.StopReel2), ("Stop Reel 3", slot.StopReel3), ("Close", slot.CloseMinigame));
            return panel;
        }

        /// <summary>The prize wheel: eight prizes round a wheel, one stop button.</summary>
        static GameObject PrizeWheel(Transform parent)
        {
            var panel = Panel("Prize Wheel", parent);
            var wheel = panel.AddComponent<SpinToWinLogic>();
            Buttons(panel.transform, ("Stop Wheel", wheel.PressStopWheelButton), ("Close", wheel.CloseMinigame));
            return panel;
        }
    }
}
