// Stand-in for Unity UI's Mask: a component that clips its children's graphics; it holds its enabled state, nothing is drawn.
namespace UnityEngine.UI
{
    public partial class Mask : EventSystems.UIBehaviour { }
}
