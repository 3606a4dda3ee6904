/*
 * Fix strips or keeps the marks, replaces each letter with the form its neighbours call for from
 * the Forms and LamAlef tables, then builds the display string from back to front. Each shaped
 * entry is a string, so a letter and its kept marks move together when the order is reversed.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Arabic shaping for texts that are drawn left to right: each Arabic letter takes its contextual form (isolated,
/// final, initial, medial; lam-alef as one ligature) and the text is turned into display order (reversed, runs of
/// Latin letters and digits kept as they read). TranslationManager.FixArabicText then restores the line order.
/// </summary>
public static class ArabicSupport
{
    // letter -> isolated, final, initial, medial (0 where the letter has no such form: it does not join the next one)
    static readonly Dictionary<char, char[]> Forms = new Dictionary<char, char[]>
    {
        { '\u0621', F(0xFE80, 0, 0, 0) },
        { '\u0622', F(0xFE81, 0xFE82, 0, 0) },
        { '\u0623', F(0xFE83, 0xFE84, 0, 0) },
        { '\u0624', F(0xFE85, 0xFE86, 0, 0) },
        { '\u0625', F(0xFE87, 0xFE88, 0, 0) },
        { '\u0626', F(0xFE89, 0xFE8A, 0xFE8B, 0xFE8C) },
        { '\u0627', F(0xFE8D, 0xFE8E, 0, 0) },
        { '\u0628', F(0xFE8F, 0xFE90, 0xFE91, 0xFE92) },
        { '\u0629', F(0xFE93, 0xFE94, 0, 0) },
        { '\u062A', F(0xFE95, 0xFE96, 0xFE97, 0xFE98) },
        { '\u062B', F(0xFE99, 0xFE9A, 0xFE9B, 0xFE9C) },
        { '\u062C', F(0xFE9D, 0xFE9E, 0xFE9F, 0xFEA0) },
        { '\u062D', F(0xFEA1, 0xFEA2, 0xFEA3, 0xFEA4) },
        { '\u062E', F(0xFEA5, 0xFEA6, 0xFEA7, 0xFEA8) },
        { '\u062F', F(0xFEA9, 0xFEAA, 0, 0) },
        { '\u0630', F(0xFEAB, 0xFEAC, 0, 0) },
        { '\u0631', F(0xFEAD, 0xFEAE, 0, 0) },
        { '\u0632', F(0xFEAF, 0xFEB0, 0, 0) },
        { '\u0633', F(0xFEB1, 0xFEB2, 0xFEB3, 0xFEB4) },
        { '\u0634', F(0xFEB5, 0xFEB6, 0xFEB7, 0xFEB8) },
        { '\u0635', F(0xFEB9, 0xFEBA, 0xFEBB, 0xFEBC) },
        { '\u0636', F(0xFEBD, 0xFEBE, 0xFEBF, 0xFEC0) },
        { '\u0637', F(0xFEC1, 0xFEC2, 0xFEC3, 0xFEC4) },
        { '\u0638', F(0xFEC5, 0xFEC6, 0xFEC7, 0xFEC8) },
        { '\u0639', F(0xFEC9, 0xFECA, 0xFECB, 0xFECC) },
        { '\u063A', F(0xFECD, 0xFECE, 0xFECF, 0xFED0) },
        { '\u0640', F(0x0640, 0x0640, 0x0640, 0x0640) },
        { '\u0641', F(0xFED1, 0xFED2, 0xFED3, 0xFED4) },
        { '\u0642', F(0xFED5, 0xFED6, 0xFED7, 0xFED8) },
        { '\u0643', F(0xFED9, 0xFEDA, 0xFEDB, 0xFEDC) },
        { '\u0644', F(0xFEDD, 0xFEDE, 0xFEDF, 0xFEE0) },
        { '\u0645', F(0xFEE1, 0xFEE2, 0xFEE3, 0xFEE4) },
        { '\u0646', F(0xFEE5, 0xFEE6, 0xFEE7, 0xFEE8) },
        { '\u0647', F(0xFEE9, 0xFEEA, 0xFEEB, 0xFEEC) },
        { '\u0648', F(0xFEED, 0xFEEE, 0, 0) },
        { '\u0649', F(0xFEEF, 0xFEF0, 0, 0) },
        { '\u064A', F(0xFEF1, 0xFEF2, 0xFEF3, 0xFEF4) },
        { '\u067E', F(0xFB56, 0xFB57, 0xFB58, 0xFB59) },
        { '\u0686', F(0xFB7A, 0xFB7B, 0xFB7C, 0xFB7D) },
        { '\u0698', F(0xFB8A, 0xFB8B, 0, 0) },
        { '\u06A9', F(0xFB8E, 0xFB8F, 0xFB90, 0xFB91) },
        { '\u06AF', F(0xFB92, 0xFB93, 0xFB94, 0xFB95) },
        { '\u06CC', F(0xFBFC, 0xFBFD, 0xFBFE, 0xFBFF) },
    };

    // alef kind -> lam-alef ligature isolated, final
    static readonly Dictionary<char, char[]> LamAlef = new Dictionary<char, char[]>
    {
        { '\u0622', F(0xFEF5, 0xFEF6) },
        { '\u0623', F(0xFEF7, 0xFEF8) },
        { '\u0625', F(0xFEF9, 0xFEFA) },
        { '\u0627', F(0xFEFB, 0xFEFC) },
    };

    static char[] F(params int[] codes)
    {
        var r = new char[codes.Length];
        for (int i = 0; i < codes.Length; i++) r[i] = (char)codes[i];
        return r;
    }

    static bool IsTashkeel(char c) => (c >= '\u064B' && c <= '\u0652') || c == '\u0670';
    /// <summary>
    /// A letter joins the following one only when its initial form is non-zero; characters outside
    /// Forms, such as spaces and Latin letters, never join.
    /// </summary>
    static bool JoinsNext(char c) => Forms.TryGetValue(c, out var f) && f[2] != 0;
    static bool IsLetter(char c) => Forms.ContainsKey(c);

    public static string Fix(string text, bool showTashkeel = false, bool useHinduNumbers = false)
    {
        // Null and empty input come back unchanged.
        if (string.IsNullOrEmpty(text)) return text;

        // Letters with their marks, marks dropped unless shown
        var letters = new List<char>();
        var marks = new List<string>();
        foreach (char c in text)
        {
            if (IsTashkeel(c))
            {
                // A mark attaches to the letter before it, so a mark at the very start of the text
                // is dropped even when marks are shown.
                if (showTashkeel && marks.Count > 0) marks[marks.Count - 1] += c;
                continue;
            }
            char ch = c;
            // With useHinduNumbers, '3' becomes U+0663; these digits still count as left-to-right
            // when the display order is built.
            if (useHinduNumbers && c >= '0' && c <= '9') ch = (char)('\u0660' + (c - '0'));
            letters.Add(ch);
            marks.Add("");
        }

        // Contextual forms, logical order
        var shaped = new List<string>();
        for (int i = 0; i < letters.Count; i++)
        {
            char c = letters[i];
            if (!IsLetter(c)) { shaped.Add(c + marks[i]); continue; }

            // Joining depends only on the previous entry, so a space or Latin letter in between
            // breaks the join.
            bool joinsPrev = i > 0 && JoinsNext(letters[i - 1]);
            // Lam followed by an alef kind becomes one ligature that carries both letters' marks
            // and skips the alef; after a joining letter it takes the final form, otherwise the
            // isolated one.
            if (c == '\u0644' && i + 1 < letters.Count && LamAlef.TryGetValue(letters[i + 1], out var lig))
            {
                shaped.Add(lig[joinsPrev ? 1 : 0] + marks[i] + marks[i + 1]);
                i++;
                continue;
            }
            // The next character must itself be an Arabic letter, so the last letter before a
            // space or the end of the text takes a final or isolated form.
            bool joinsNextLetter = i + 1 < letters.Count && IsLetter(letters[i + 1]) && JoinsNext(c);
            var f = Forms[c];
            char form;
            // Where the final entry is zero, the isolated form is used instead; the medial and
            // initial forms need no fallback, because JoinsNext already required a non-zero
            // initial form and every such entry also has a medial one.
            if (joinsPrev && joinsNextLetter) form = f[3];
            else if (joinsPrev) form = f[1] != 0 ? f[1] : f[0];
            else if (joinsNextLetter) form = f[2];
            else form = f[0];
            shaped.Add(form + marks[i]);
        }

        // Display order: everything reversed, runs of Latin letters and digits kept reading left to right
        var sb = new StringBuilder(text.Length);
        // Walks shaped from its end: each right-to-left entry is appended on its own, while a
        // left-to-right run is traced back to its start and appended in its original order.
        int end = shaped.Count - 1;
        while (end >= 0)
        {
            if (IsLeftToRight(shaped[end][0]))
            {
                int start = end;
                // A space stays in the run only when a left-to-right character stands before it,
                // so 'ab cd' stays whole, while 'ab ' followed by an Arabic letter comes out as
                // that letter, the space, then 'ab'.
                while (start - 1 >= 0 && (IsLeftToRight(shaped[start - 1][0]) || (shaped[start - 1][0] == ' ' && start - 2 >= 0 && IsLeftToRight(shaped[start - 2][0]))))
                    start--;
                for (int k = start; k <= end; k++) sb.Append(shaped[k]);
                end = start - 1;
            }
            else
            {
                sb.Append(shaped[end]);
                end--;
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Only ASCII letters, ASCII digits and the converted digits count; punctuation is reversed
    /// along with the Arabic text.
    /// </summary>
    static bool IsLeftToRight(char c) => (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || (c >= '\u0660' && c <= '\u0669');
}
