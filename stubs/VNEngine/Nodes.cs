// Stand-in for the VN Engine package's nodes (namespace VNEngine): dialogue (text shown in the UIManager's text objects,
// a click or Space/Enter advances), wait, actors entering, changing image and exiting, clearing the text, showing or
// hiding the UI, calling the game's functions, and waiting for a dialog choice (finished by the choice's callback).
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace VNEngine
{
    public enum Entrance_Type { Slide_In }
    public enum Actor_Positions { LEFT, RIGHT }

    public abstract partial class Node : MonoBehaviour
    {
        [HideInInspector] public ConversationManager conversation;
        [HideInInspector] public bool running;

        internal void Start_Node()
        {
            running = true;
            Run_Node();
        }

        public abstract void Run_Node();

        public virtual void Button_Pressed() { }

        public virtual void Finish_Node()
        {
            if (!running)
                return;
            running = false;
            if (conversation == null)
                conversation = GetComponentInParent<ConversationManager>();
            if (conversation != null)
                conversation.Start_Next_Node();
        }
    }

    public partial class DialogueNode : Node
    {
        public string actor = "";
        public string textbox_title = "";
        [TextArea(3, 10)] public string text = "";
        int shownFrame = -1;

        public override void Run_Node()
        {
            shownFrame = Time.frameCount;
            if (UIManager.ui_manager != null)
            {
                if (UIManager.ui_manager.speaker_panel != null)
                    UIManager.ui_manager.speaker_panel.text = textbox_title;
                if (UIManager.ui_manager.text_panel != null)
                    UIManager.ui_manager.text_panel.text = text;
            }
        }

        void Update()
        {
            if (running && Time.frameCount > shownFrame
                && (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return)))
                Button_Pressed();
        }

        public override void Button_Pressed()
        {
            Finish_Node();
        }
    }

    public partial class WaitNode : Node
    {
        public float wait_for_seconds;

        public override void Run_Node()
        {
            StartCoroutine(Wait());
        }

        IEnumerator Wait()
        {
            yield return new WaitForSeconds(wait_for_seconds);
            Finish_Node();
        }
    }

    public partial class EnterActorNode : Node
    {
        public string actor_name = "";
        public Entrance_Type entrance_type;
        public Actor_Positions destination;

        public override void Run_Node()
        {
            if (ActorManager.Get_Actor(actor_name) == null)
                ActorManager.Instantiate_Actor(actor_name, destination);
            Finish_Node();
        }
    }

    public partial class ChangeActorImageNode : Node
    {
        public string actor_name = "";
        public Sprite new_image;

        public override void Run_Node()
        {
            Actor actor = ActorManager.Get_Actor(actor_name);
            if (actor != null && new_image != null)
                actor.Set_Image(new_image);
            Finish_Node();
        }
    }

    public partial class ExitAllActorsNode : Node
    {
        public override void Run_Node()
        {
            for (int i = ActorManager.actors_on_scene.Count - 1; i >= 0; i--)
                ActorManager.Remove_Actor(ActorManager.actors_on_scene[i]);
            Finish_Node();
        }
    }

    public partial class ClearTextNode : Node
    {
        public override void Run_Node()
        {
            if (UIManager.ui_manager != null)
            {
                if (UIManager.ui_manager.text_panel != null)
                    UIManager.ui_manager.text_panel.text = "";
                if (UIManager.ui_manager.speaker_panel != null)
                    UIManager.ui_manager.speaker_panel.text = "";
            }
            Finish_Node();
        }
    }

    public partial class ShowHideUINode : Node
    {
        public bool show_ui;

        public override void Run_Node()
        {
            if (VNSceneManager.scene_manager != null)
                VNSceneManager.scene_manager.Show_UI(show_ui);
            Finish_Node();
        }
    }

    /// <summary>Calls a function of the game's scripts: function_name on the target object (SendMessage), then
    /// the runtime listeners of function_to_call.</summary>
    public partial class CallFunctionNode : Node
    {
        public GameObject target;
        public string function_name = "";
        public UnityEvent function_to_call = new UnityEvent();

        public override void Run_Node()
        {
            if (target != null && function_name != "")
                target.SendMessage(function_name);
            function_to_call.Invoke();
            Finish_Node();
        }
    }

    /// <summary>Waits until a choice is made: the choice's callback finishes it (Get_Current_Node().Finish_Node()).</summary>
    public partial class WaitForChoiceNode : Node
    {
        public override void Run_Node() { }
    }
}
