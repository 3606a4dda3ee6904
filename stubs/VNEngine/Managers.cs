// Stand-in for the VN Engine package's scene, UI and actor managers (namespace VNEngine): the running conversation,
// the text objects the dialogue is shown in, and the actors on the scene (each an object with an Image).
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace VNEngine
{
    public partial class VNSceneManager : MonoBehaviour
    {
        public static VNSceneManager scene_manager;
        public static ConversationManager current_conversation;

        void Awake()
        {
            scene_manager = this;
        }

        public void Show_UI(bool show)
        {
            if (UIManager.ui_manager != null && UIManager.ui_manager.entire_UI_panel != null)
                UIManager.ui_manager.entire_UI_panel.SetActive(show);
        }
    }

    public partial class UIManager : MonoBehaviour
    {
        public static UIManager ui_manager;

        public GameObject entire_UI_panel;
        public TMP_Text text_panel;
        public TMP_Text speaker_panel;
        public Transform actor_panel;

        void Awake()
        {
            ui_manager = this;
        }
    }

    public partial class Actor : MonoBehaviour
    {
        public string actor_name = "";
        public Actor_Positions position;
        public Image image;

        public void Set_Image(Sprite sprite)
        {
            if (image == null)
                image = GetComponent<Image>();
            if (image != null)
                image.sprite = sprite;
        }
    }

    public partial class ActorManager : MonoBehaviour
    {
        public static List<Actor> actors_on_scene = new List<Actor>();

        public static Actor Get_Actor(string actor_name)
        {
            actors_on_scene.RemoveAll(a => a == null);
            foreach (Actor actor in actors_on_scene)
                if (actor.actor_name == actor_name)
                    return actor;
            return null;
        }

        public static Actor Instantiate_Actor(string actor_name, Actor_Positions position)
        {
            var go = new GameObject(actor_name);
            if (UIManager.ui_manager != null && UIManager.ui_manager.actor_panel != null)
                go.transform.SetParent(UIManager.ui_manager.actor_panel, false);
            Actor actor = go.AddComponent<Actor>();
            actor.actor_name = actor_name;
            actor.position = position;
            actor.image = go.AddComponent<Image>();
            actors_on_scene.Add(actor);
            return actor;
        }

        public static void Remove_Actor(Actor actor)
        {
            actors_on_scene.Remove(actor);
            if (actor != null)
                Destroy(actor.gameObject);
        }
    }
}
