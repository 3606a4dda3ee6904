// Stand-in for Unity's Graphics.Blit, as the game's part-10 scripts call it: nothing is drawn.
namespace UnityEngine
{

    public static partial class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }
}
