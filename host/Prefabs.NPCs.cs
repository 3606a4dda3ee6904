using UnityEngine;
using UnityEngine.StandIn;
using VNEngine;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// NPCs/NAME: the townsperson as the new game spawns it (host/Prefabs.NewGameClockSave.cs), with its dialog
        /// maker (NPCDialog) on the root and the 2D collider on its sprite that the pointer's right click finds.
        /// Dialog/NAME: the steps a generated conversation is made of, each a VN Engine node; the game's own steps
        /// (the game state, the portrait, the dialog actions) are their scripts run by a node calling DoAction.
        /// Other paths: null.
        /// </summary>
        public static GameObject NPCOrDialog(string path)
        {
            if (path.StartsWith("NPCs/"))
            {
                var npc = NewGameWorld(path);
                npc.AddComponent<NPCDialog>();
                // Grown townsfolk are of age (the game's own age for a townsperson whose details were never set); the little ones are not.
                string name = path.Substring(5);
                if (!name.Contains("Baby") && !name.Contains("Toddler") && !name.Contains("Child")) npc.GetComponent<NPCStats>().age = 21;
                var box = npc.transform.Find("Sprite").gameObject.AddComponent<BoxCollider2D>();
                box.size = new Vector2(1f, 2f);
                return npc;
            }
            if (!path.StartsWith("Dialog/")) return null;
            var step = new GameObject(path.Substring(7));
            switch (step.name)
            {
                case "Conversation": step.AddComponent<ConversationManager>(); break;
                case "Dialogue": step.AddComponent<DialogueNode>(); break;
                case "Wait": step.AddComponent<WaitNode>(); break;
                case "WaitForChoiceNode": step.AddComponent<WaitForChoiceNode>(); break;
                case "Enter Actor": step.AddComponent<EnterActorNode>(); break;
                case "Change Image": step.AddComponent<ChangeActorImageNode>(); break;
                case "Clear Text": step.AddComponent<ClearTextNode>(); break;
                case "Exit All Actors": step.AddComponent<ExitAllActorsNode>(); break;
                case "Hide Show UI": step.AddComponent<ShowHideUINode>().show_ui = true; break;
                case "Set GameState to Dialog":
                case "Set GameState to Playing": DoAction<SetGameStateToDialogScript>(step); break;
                case "SetNPCPortrait": DoAction<SetNPCPortrait>(step); break;
                case "NPCDialogAction": DoAction<NPCDialogActionScript>(step); break;
                default: SceneHost.BuildWhenReached(step); break;
            }
            return step;
        }

        static void DoAction<T>(GameObject step) where T : Component
        {
            step.AddComponent<T>();
            var node = step.AddComponent<CallFunctionNode>();
            node.target = step;
            node.function_name = "DoAction";
        }
    }
}
