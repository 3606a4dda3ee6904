// Stand-in for the In-game Debug Console package (IngameDebugConsole): the log window's manager, which the
// settings show or hide. The window's state is kept; the logs themselves go to the start's output.
namespace IngameDebugConsole
{
    public partial class DebugLogManager : UnityEngine.MonoBehaviour
    {
        public static DebugLogManager Instance { get; private set; }
        public bool IsLogWindowVisible { get; private set; }

        void Awake()
        {
            if (Instance == null) Instance = this;
        }

        public void ShowLogWindow() => IsLogWindowVisible = true;
        public void HideLogWindow() => IsLogWindowVisible = false;
    }
}
