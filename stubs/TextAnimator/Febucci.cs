// Stand-in for Febucci's Text Animator for Unity (namespace Febucci.UI): the player component on a text holds whether
// it shows the text letter by letter (typewriter) or at once. Nothing is animated.
namespace Febucci.UI
{
    public partial class TextAnimatorPlayer : UnityEngine.MonoBehaviour
    {
        public bool useTypeWriter = true;
        public float textPrintingSpeed = 1f;
        public void ChangeTextPrintingSpeed(float value) => textPrintingSpeed = value;
    }
}
