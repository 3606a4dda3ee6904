// Stand-in additions to TextMeshPro for the translation scripts: a text takes on its (changed) font asset.
namespace TMPro
{
    public abstract partial class TMP_Text
    {
        /// <summary>Takes on the material of the current font asset after the font was changed.</summary>
        public void UpdateFontAsset()
        {
            if (font != null && font.material != null) fontSharedMaterial = font.material;
        }
    }
}
