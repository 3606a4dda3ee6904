// Stand-in for I2 Localization's text helpers (namespace I2.Loc): removing rich-text tags and reversing a text for
// right-to-left display.
using System.Text.RegularExpressions;

namespace I2.Loc
{
    public static partial class I2Utils
    {
        /// <summary>The text without its rich-text tags (&lt;b&gt;, &lt;color=...&gt;...).</summary>
        public static string RemoveTags(string text) => Regex.Replace(text, @"\<(.*?)\>", string.Empty);

        /// <summary>The text's characters in reverse order, line by line (the lines keep their order).</summary>
        public static string ReverseText(string source)
        {
            var lines = source.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                var chars = lines[i].ToCharArray();
                System.Array.Reverse(chars);
                lines[i] = new string(chars);
            }
            return string.Join("\n", lines);
        }
    }
}
