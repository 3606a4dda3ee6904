using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    public class FarmToolsTests
    {
        static Inventory Inv => Object.FindObjectOfType<Inventory>();
        const string Log = "mouse Zones/Farm Zone/Small Log/Sprite";

        /// <summary>The starting Pickaxe does nothing to a log (the game acts with it on rocks only); an Axe from the cheat console chops the log into logs.</summary>
        [Fact]
        public void ThePickaxeLeavesALogAndTheAxeChopsItIntoLogs()
        {
            // Reseeded before each run so both play on the same generated farm.
            Random.InitState(2);
            var pick = Run.Script(QuietNewGame.Concat(Enumerable.Repeat(new[] { Log, "wait 0.2", "click", "wait 0.6" }, 3).SelectMany(l => l)).ToArray());
            // Still 5 after three Pickaxe clicks: the Pickaxe took nothing from the log.
            Assert.Equal(5, GameObject.Find("Zones/Farm Zone/Small Log/Sprite").GetComponent<InteractableStump>().hp);
            Assert.Equal("Pickaxe", Inv.hotbarItemName);
            Random.InitState(2);
            // Eight chops, 0.6 s apart.
            var chop = Enumerable.Repeat(new[] { "click", "wait 0.6" }, 8).SelectMany(l => l);
            // The cheated Axe lands in slot 2, behind the Pickaxe.
            var run = Run.Script(QuietNewGame.Concat(Cheat("item axe 1")).Concat(new[] { "tap Alpha2", Log, "wait 0.2" }).Concat(chop).Append("wait 1").ToArray());
            Assert.Null(GameObject.Find("Zones/Farm Zone/Small Log"));
            var dropped = Inv.referenceToSceneData.GetComponentsInChildren<suctionPickup>().Select(p => p.GetComponent<ItemData>().itemName).ToList();
            Assert.Contains("Log", dropped);
            Assert.DoesNotContain("Exception", pick.Output + run.Output);
        }

        /// <summary>Bombs from the cheat console, placed by click beside the Giant Log west of the spawn: each blast takes up to 99 of its 350 HP.</summary>
        [Fact]
        public void BombsPlacedBesideTheGiantLogBreakItIntoHardwood()
        {
            // Seeded so each blast's damage repeats. At up to 99 a blast, four blasts can reach
            // 396, enough for the 350 HP.
            Random.InitState(2);
            var place = Enumerable.Repeat(new[] { "mouse Zones/Farm Zone/Giant Log On Farm Holder/Giant Log On Farm(Clone)/Sprite", "wait 0.2", "click", "wait 3" }, 4).SelectMany(l => l);
            // Slot 2 holds the bombs; holding A for 1.6 s walks west to the Giant Log.
            var run = Run.Script(QuietNewGame.Concat(Cheat("item bomb 5")).Concat(new[] { "tap Alpha2", "press A", "wait 1.6", "release A", "wait 0.3" }).Concat(place).Append("wait 2").ToArray());
            Assert.True(Inv.GiantLogOnFarm_HasBeenDestroyed);
            Assert.Equal(0, Inv.HoldsTheGiantLogOnFarmRef.transform.childCount);
            Assert.Contains("Hardwood Log", Inv.referenceToSceneData.GetComponentsInChildren<ItemData>().Select(d => d.itemName));
            // Five bombs minus the four placed leaves 1 in slot 2 (child 1).
            Assert.Equal(1, Inv.referenceTo_InventorySlots.transform.GetChild(1).GetComponentInChildren<ItemData>().stackAmt);
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>In the home, edit mode on: a right click lifts the chair, a left click on the floor elsewhere sets it down there.</summary>
        [Fact]
        public void EditModeMovesAPieceOfFurnitureInTheHome()
        {
            // The cursor waits 1.5 s at 1100 300 before the left click sets the chair down.
            var run = Run.Script(QuietNewGame.Concat(new[] { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4",
                "mouse Furniture Canvas/Furniture Edit Mode/Edit Mode", "wait 0.2", "click", "wait 1",
                "mouse Zones/Player Home Zone/3D In Scene/Chair", "wait 0.2", "click right", "wait 1", "mouse 1100 300", "wait 1.5", "click", "wait 1", "screen" }).ToArray());
            Assert.Contains("Edit Mode/Status: ON", run.Output);
            var chair = Assert.Single(Inv.ThreeDInSceneReference.GetComponentsInChildren<Torvatra.WelroRex.ObjectData>());
            Assert.Equal("Chair", chair.name);
            // The chair must have moved more than 3 units from this point.
            Assert.True(Vector3.Distance(new Vector3(2512f, 10f, 12f), chair.transform.position) > 3f);
            // Setting the chair down leaves no ghost behind.
            Assert.False(Inv.referenceTo_ObjectPlacement.ghostObjectSpawned);
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>In the home, an Interior Chair Blueprint used from a stack of three on the hotbar: edit mode comes on, the chair's ghost is up to be placed, and the slot shows the two left.</summary>
        [Fact]
        public void AnInteriorBlueprintUsedFromAStackInTheHomeBringsUpItsGhostAndTheSlotShowsOneLess()
        {
            var run = Run.Script(QuietNewGame.Concat(Cheat("item interior chair blueprint 3")).Concat(new[] { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4",
                "tap Alpha2", "mouse 1100 300", "wait 0.3", "click", "wait 1", "screen" }).ToArray());
            Assert.True(Inv.FurnitureEditMode);
            Assert.True(Inv.referenceTo_ObjectPlacement.ghostObjectSpawned);
            // Three blueprints, one used, leaves 2.
            Assert.Equal(2, Inv.referenceTo_InventorySlots.transform.GetChild(1).GetComponentInChildren<ItemData>().stackAmt);
            // Dropping "\r" lets the "\n" match on CRLF output, and the "\n" pins the count as
            // exactly 2.
            Assert.Contains("Inventory Slot - Hotbar/Interior Chair Blueprint/Stack Amount: 2\n", run.Output.Replace("\r", ""));
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
