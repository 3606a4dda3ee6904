// Stand-in for Unity's Graphics.Blit, as the game's CRT screen effect calls it: nothing is drawn.
namespace UnityEngine
{

    public static partial class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }
}
