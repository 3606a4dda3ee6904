// Stand-in for the Highlight Plus package (HighlightPlus.HighlightEffect): the component holds whether its
// object is highlighted; nothing is drawn.
using UnityEngine;

namespace HighlightPlus
{
    public partial class HighlightEffect : MonoBehaviour
    {
        public bool highlighted;
    }
}
