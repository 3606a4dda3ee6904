// Stand-in for the VN Engine package (namespace VNEngine): a conversation is an object whose children are its nodes;
// Start_Conversation runs them in order, each node finishing before the next one runs.
using System.Collections.Generic;
using UnityEngine;

namespace VNEngine
{
    public partial class ConversationManager : MonoBehaviour
    {
        public bool destroy_when_finished;
        public int cur_node = -1;
        public List<Node> nodes = new List<Node>();
        public bool running;

        public void Start_Conversation()
        {
            ResetNodesAfterAddingMore();
            VNSceneManager.current_conversation = this;
            running = true;
            cur_node = -1;
            Start_Next_Node();
        }

        /// <summary>Reads the nodes again from the children, after nodes were added to the running conversation.</summary>
        public void ResetNodesAfterAddingMore()
        {
            nodes.Clear();
            for (int i = 0; i < transform.childCount; i++)
            {
                Node node = transform.GetChild(i).GetComponent<Node>();
                if (node != null)
                    nodes.Add(node);
            }
        }

        public Node Get_Current_Node()
        {
            return cur_node >= 0 && cur_node < nodes.Count ? nodes[cur_node] : null;
        }

        public void Start_Next_Node()
        {
            if (!running)
                return;
            cur_node++;
            if (cur_node >= nodes.Count)
            {
                Finish_Conversation();
                return;
            }
            Node node = nodes[cur_node];
            node.conversation = this;
            node.Start_Node();
        }

        public void Finish_Conversation()
        {
            running = false;
            Node node = Get_Current_Node();
            if (node != null)
                node.running = false;
            if (VNSceneManager.current_conversation == this)
                VNSceneManager.current_conversation = null;
            if (destroy_when_finished)
                Destroy(gameObject);
        }
    }
}
