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
        /// conversations are put under.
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
            ui.speaker_panel = Label("Speaker", ui.entire_UI_panel.transform, "");
            ui.text_panel = Label("Text", ui.entire_UI_panel.transform, "");
            ui.actor_panel = UI("Actors", ui.entire_UI_panel.transform).transform;
            inv.DefaultConversationsRef = new GameObject("Default Conversations");
            inv.heartLevelIconSprites = Art<Sprite>("Heart Level", 10);
        }
    }
}
