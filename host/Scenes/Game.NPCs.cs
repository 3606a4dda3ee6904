using UnityEngine;
using UnityEngine.StandIn;
using VNEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The townsfolk: their prefabs and the steps of their conversations (host/Prefabs.NPCs.cs); VN Engine's
        /// scene and UI managers with the dialog panel, its speaker and text; the holder that generated
        /// conversations are put under; the hold timer that gives a gift.
        /// </summary>
        static partial void NPCs(Inventory inv)
        {
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.NPCOrDialog(path) ?? plain(path);

            var canvas = Canvas("Dialog Canvas");
            var vn = UI("VN Engine", canvas.transform);
            vn.AddComponent<VNSceneManager>();
            var ui = vn.AddComponent<UIManager>();
            ui.entire_UI_panel = UI("Dialog Panel", canvas.transform);
            // Over the top of the screen, clear of the player at the centre.
            ((RectTransform)ui.entire_UI_panel.transform).anchoredPosition = new Vector2(0, 320);
            ui.speaker_panel = Label("Speaker", ui.entire_UI_panel.transform, "");
            ui.text_panel = Label("Text", ui.entire_UI_panel.transform, "");
            ui.actor_panel = UI("Actors", ui.entire_UI_panel.transform).transform;
            inv.DefaultConversationsRef = new GameObject("Default Conversations");
            inv.heartLevelIconSprites = Art<Sprite>("Heart Level", 10);

            // Simon's Saveur's door in the town, a few steps on from where the Junction's road comes in: on the
            // Cooking Festival's day the townsfolk gather in its hall.
            var door = new GameObject("Simons Restaurant - Door");
            door.transform.SetParent(inv.ZoneReferences[10].transform, false);
            door.transform.position = new Vector3(386f, 10.2f, 1.5f);
            door.AddComponent<SpriteRenderer>();
            door.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 2f);

            // The gift's hold timer: the right button held on a townsperson fills its ring, then the gift is given.
            var hold = new GameObject("Gift Hold Timer").AddComponent<HoldTimerController>();
            var ring = UI("Gift Timer", canvas.transform, typeof(UnityEngine.UI.Image));
            ring.SetActive(false);
            typeof(HoldTimerController).GetField("timerImage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(hold, ring.GetComponent<UnityEngine.UI.Image>());
        }
    }
}
