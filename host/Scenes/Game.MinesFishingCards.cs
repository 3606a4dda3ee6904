using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void MinesFishingCards(Inventory inv)
        {
            Cards(inv);
            Mines(inv);
        }

        /// <summary>
        /// The Old Mines (zone 400) and its deeper floors (401 to 410, zones of their own): the way in from the
        /// Junction's path to the mines (Path_JunctionZone_ToOldMines, where the way out brings the player back), a
        /// WarpWithinZone trigger a few steps north of it to the mines' entrance spot (variation 1); in the mines the
        /// way back south of that spot, and two "Monster Spawner"s in the zone's enemies holder (the spawned enemies
        /// stand beside them) a few steps on, each making the game's Slimes, now and then a Bat Eye.
        /// </summary>
        static void Mines(Inventory inv)
        {
            for (int floor = 401; floor <= 410; floor++)
            {
                if (inv.ZoneReferences[floor] != null) continue;
                var zone = new GameObject("Old Mines " + (floor - 400) + " Zone");
                zone.transform.SetParent(inv.ZoneReferences[400].transform.parent, false);
                foreach (var (child, tag) in ZoneHolders)
                {
                    var holder = new GameObject(child) { tag = tag };
                    holder.transform.SetParent(zone.transform, false);
                    SceneHost.BuildWhenReached(holder);
                }
                SceneHost.BuildWhenReached(zone);
                zone.SetActive(false);
                inv.ZoneReferences[floor] = zone;
            }
            // The player's body, which the ways' triggers meet.
            var player = inv.playerReference;
            if (player.GetComponent<CapsuleCollider>() == null) player.AddComponent<CapsuleCollider>();
            if (player.GetComponent<Rigidbody>() == null) player.AddComponent<Rigidbody>().isKinematic = true;

            inv.Path_JunctionZone_ToOldMines = new Vector3(60f, 4.25f, 80f);
            Way(inv.ZoneReferences[5], "To Old Mines", inv.Path_JunctionZone_ToOldMines + new Vector3(0, 0, 6f), 400, 1);
            var entrance = new Vector3(17.17f, 46f, 6.39f);
            Way(inv.ZoneReferences[400], "To Junction", entrance - new Vector3(0, 0, 6f), 5, 500);

            var enemies = inv.ZoneReferences[400].transform.Find("Enemies In Scene");
            var slime = Engine.BuildAsset(() => Prefabs.Creature("Creatures/Enemies/Slime"));
            var batEye = Engine.BuildAsset(() => Prefabs.Creature("Creatures/Enemies/Bat Eye"));
            for (int i = 0; i < 2; i++)
            {
                var spawner = new GameObject("Monster Spawner");
                spawner.transform.SetParent(enemies, false);
                spawner.transform.position = entrance + new Vector3(-3f + 6f * i, 0, 8f);
                var logic = spawner.AddComponent<monsterSpawner>();
                logic.monster = slime;
                logic.specialMonster = batEye;
                logic.monsterSpawnerNumber = i;
                logic.maxPlaceholders = 2;
                logic.spawnRadius = 2f;
            }
        }

        /// <summary>A way out of a zone: a trigger box on the path with the game's WarpWithinZone.</summary>
        static void Way(GameObject zone, string name, Vector3 at, int toZone, int variation)
        {
            var way = new GameObject(name);
            way.transform.SetParent(zone.transform, false);
            way.transform.position = at;
            var box = way.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(6f, 20f, 2f);
            var warp = way.AddComponent<WarpWithinZone>();
            warp.toZone = toZone;
            warp.playerPositionVariation = variation;
        }

        /// <summary>
        /// The card menu (Y) and its slots, which stay active while the menu hides (the game reads the cards in them with
        /// GetComponentInChildren for the quest display and the bonuses): 24 card slots, the 8 active slots (four bonuses, then four quests that the quest display
        /// lists from slot 4 on), each slot a CardSlot whose click the scene's pointer-down calls; the holder of the card
        /// on the pointer; the card prefab (its active mark, child 0, holds the quest mark); one card picture for each
        /// number ReturnCardImageNumber gives (the pools from 0, 200, 300, 400, 500, 600, 650, 700 and 900 on).
        /// </summary>
        static void Cards(Inventory inv)
        {
            var canvas = Canvas("Cards Canvas");
            var menu = UI("Cards Menu", canvas.transform);
            inv.CardsMenuReference = menu;
            menu.SetActive(false);
            inv.referenceTo_CardSlots = CardSlots(canvas.transform, "Card Slots", 24, false, -420, 300);
            inv.referenceTo_ActiveCardSlots = CardSlots(canvas.transform, "Active Card Slots", 8, true, -420, -200);
            inv.referenceTo_PickedUpCardHolder = UI("Picked Up Card", canvas.transform);

            inv.CardPrefab = Engine.BuildAsset(() =>
            {
                var card = UI("Card", null, typeof(Image), typeof(Card));
                ((RectTransform)card.transform).sizeDelta = new Vector2(90, 120);
                card.GetComponent<Image>().raycastTarget = false;
                var active = UI("Active", card.transform, typeof(Image));
                UI("Quest", active.transform, typeof(Image));
                foreach (var g in card.GetComponentsInChildren<Graphic>(true)) g.raycastTarget = false;
                return card;
            });
            inv.cardSprites = Sprites("Card", 1100);
            // The packs the game hands out (discovering a place gives Card Packs).
            Fill(inv.Collectionist_ListOf_CardPacks, "Card Pack", "Quest Card Pack", "Scratch Card Pack");
            // The hovered item's box: its background with and without the description lines.
            if (inv.popupBGSprites == null || inv.popupBGSprites.Length < 2) inv.popupBGSprites = Sprites("Popup Background", 2);
        }

        static GameObject CardSlots(Transform menu, string name, int n, bool active, float x, float y)
        {
            var holder = UI(name, menu);
            holder.transform.localPosition = new Vector3(x, y, 0);
            for (int i = 0; i < n; i++)
            {
                var slot = UI((active ? "Active Card Slot " : "Card Slot ") + i, holder.transform, typeof(Image), typeof(Button));
                ((RectTransform)slot.transform).sizeDelta = new Vector2(100, 130);
                slot.transform.localPosition = new Vector3(110 * (i % 8), -140 * (i / 8), 0);
                var cardSlot = slot.AddComponent<CardSlot>();
                cardSlot.slotNumber = i;
                cardSlot.isActiveCardSlot = active;
                slot.GetComponent<Button>().onClick.AddListener(cardSlot.OnMouseDown_C);
            }
            return holder;
        }
    }
}
