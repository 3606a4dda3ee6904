// Stand-in for Unity's immediate-mode GUI (GUI) and Graphics.Blit, as the game's part-10 scripts call them:
// the GUI state (colour, depth) is held; nothing is drawn.
namespace UnityEngine
{
    public static partial class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static partial class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }
}
