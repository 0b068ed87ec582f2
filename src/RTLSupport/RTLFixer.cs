using System.Collections.Generic;
using System.Linq;
using System.Text;
using RTLTMPro;

namespace RTLSupport;

/// <summary>
/// Puts right-to-left text into the visual order that a left-to-right renderer shows, and shapes Arabic and Farsi letters.
/// </summary>
public static class RTLFixer
{
    /// <summary>
    /// The isolated presentation form of each Arabic and Farsi letter, and how many forms it has:
    /// 1 joins no neighbour, 2 joins only the letter before it, 4 joins both. The final, initial
    /// and medial forms follow the isolated one, in that order.
    /// </summary>
    private static readonly Dictionary<char, (int Isolated, int Forms)> Letters = new()
    {
        ['\u0621'] = (0xFE80, 1), ['\u0622'] = (0xFE81, 2), ['\u0623'] = (0xFE83, 2), ['\u0624'] = (0xFE85, 2),
        ['\u0625'] = (0xFE87, 2), ['\u0626'] = (0xFE89, 4), ['\u0627'] = (0xFE8D, 2), ['\u0628'] = (0xFE8F, 4),
        ['\u0629'] = (0xFE93, 2), ['\u062A'] = (0xFE95, 4), ['\u062B'] = (0xFE99, 4), ['\u062C'] = (0xFE9D, 4),
        ['\u062D'] = (0xFEA1, 4), ['\u062E'] = (0xFEA5, 4), ['\u062F'] = (0xFEA9, 2), ['\u0630'] = (0xFEAB, 2),
        ['\u0631'] = (0xFEAD, 2), ['\u0632'] = (0xFEAF, 2), ['\u0633'] = (0xFEB1, 4), ['\u0634'] = (0xFEB5, 4),
        ['\u0635'] = (0xFEB9, 4), ['\u0636'] = (0xFEBD, 4), ['\u0637'] = (0xFEC1, 4), ['\u0638'] = (0xFEC5, 4),
        ['\u0639'] = (0xFEC9, 4), ['\u063A'] = (0xFECD, 4), ['\u0641'] = (0xFED1, 4), ['\u0642'] = (0xFED5, 4),
        ['\u0643'] = (0xFED9, 4), ['\u0644'] = (0xFEDD, 4), ['\u0645'] = (0xFEE1, 4), ['\u0646'] = (0xFEE5, 4),
        ['\u0647'] = (0xFEE9, 4), ['\u0648'] = (0xFEED, 2), ['\u0649'] = (0xFEEF, 2), ['\u064A'] = (0xFEF1, 4),
        ['\u067E'] = (0xFB56, 4), ['\u0686'] = (0xFB7A, 4), ['\u0698'] = (0xFB8A, 2), ['\u06A9'] = (0xFB8E, 4),
        ['\u06AF'] = (0xFB92, 4), ['\u06CC'] = (0xFBFC, 4),
    };

    /// <summary>
    /// The isolated form of the Lam-Alef ligature for each Alef that can follow a Lam; its final form follows it.
    /// </summary>
    private static readonly Dictionary<char, int> LamAlef = new()
    {
        ['\u0622'] = 0xFEF5, ['\u0623'] = 0xFEF7, ['\u0625'] = 0xFEF9, ['\u0627'] = 0xFEFB,
    };

    /// <summary>
    /// Shapes the Arabic and Farsi letters of every line and puts the line into visual order.
    /// </summary>
    /// <param name="input">The text to fix; null gives an empty string.</param>
    /// <param name="farsi">Whether Yeh takes the Farsi form at its isolated and final forms.</param>
    /// <param name="fixTags">Whether rich-text tags such as &lt;b&gt; stay whole and go on enclosing their text.</param>
    public static string Fix(string input, bool farsi, bool fixTags)
    {
        // Shaping comes before reordering because joining looks at the letters before and after in
        // logical order, which reversal would swap.
        return Reorder(Shape(input ?? string.Empty, farsi), true, fixTags);
    }

    /// <summary>
    /// Puts each line that holds a Hebrew or Arabic letter into visual order, and leaves the others as they are.
    /// </summary>
    /// <param name="input">The text to fix; null gives an empty string.</param>
    /// <param name="fixTags">Whether rich-text tags such as &lt;b&gt; stay whole and go on enclosing their text.</param>
    public static string HebrewFix(string input, bool fixTags)
    {
        return Reorder(input ?? string.Empty, false, fixTags);
    }

    private static string Shape(string input, bool farsi)
    {
        var output = new StringBuilder(input.Length);
        for (int i = 0; i < input.Length; i++)
        {
            char letter = input[i];
            // A letter joins the one before only when that one has all four forms; two-form
            // letters such as Alef never join what follows.
            bool joinsPrevious = i > 0 && FormsOf(input[i - 1]) == 4;
            if (letter == '\u0644' && i + 1 < input.Length && LamAlef.TryGetValue(input[i + 1], out int ligature))
            {
                output.Append((char)(ligature + (joinsPrevious ? 1 : 0)));
                // Skips the Alef. The next letter then has the Alef as its neighbour, which joins
                // nothing after it.
                i++;
            }
            else if (Letters.TryGetValue(letter, out var shape))
            {
                // A one-form letter such as Hamza stays isolated even after a joining letter.
                joinsPrevious &= shape.Forms > 1;
                bool joinsNext = shape.Forms == 4 && i + 1 < input.Length && FormsOf(input[i + 1]) > 1;
                // Offsets from the isolated code point are 0 isolated, 1 final, 2 initial and 3
                // medial; Beh starting "بيت" is 0xFE8F + 2 = 0xFE91.
                int form = joinsNext ? (joinsPrevious ? 3 : 2) : (joinsPrevious ? 1 : 0);
                // At isolated or final form, either Yeh takes the base of the chosen Yeh: "کی"
                // ends in 0xFBFC + 1 = 0xFBFD with farsi, else 0xFEF1 + 1 = 0xFEF2.
                bool yehAtEnd = form < 2 && (letter == '\u064A' || letter == '\u06CC');
                output.Append((char)((yehAtEnd ? (farsi ? 0xFBFC : 0xFEF1) : shape.Isolated) + form));
            }
            else
            {
                output.Append(letter);
            }
        }
        return output.ToString();
    }

    private static int FormsOf(char letter)
    {
        return Letters.TryGetValue(letter, out var shape) ? shape.Forms : 0;
    }

    private static string Reorder(string text, bool everyLine, bool fixTags)
    {
        // Lines split on '\n' only. With everyLine, a line with no right-to-left letter is
        // reversed too.
        var lines = text.Split('\n').Select(line => everyLine || line.Any(IsRightToLeftLetter) ? ReorderLine(line, fixTags) : line);
        return string.Join('\n', lines);
    }

    /// <summary>
    /// Reverses the line, but for runs of left-to-right characters, which keep their order;
    /// a single space between two of them belongs to their run. With <paramref name="fixTags"/>, each
    /// rich-text tag is a piece of its own, or part of a run that goes on after it.
    /// </summary>
    private static string ReorderLine(string line, bool fixTags)
    {
        var pieces = new List<string>();
        for (int start = 0, end; start < line.Length; start = end)
        {
            end = Next(line, start, fixTags);
            if (IsLeftToRight(line, start))
            {
                // Tags between are taken in only when the run goes on past them, so a tag right
                // after a run stays a piece of its own.
                while (SkipTags(line, end, fixTags) is int next && next < line.Length && (IsLeftToRight(line, next)
                    || line[next] == ' ' && SkipTags(line, next + 1, fixTags) is int after && after < line.Length && IsLeftToRight(line, after)))
                    end = Next(line, next, false);
            }
            // Any character that starts no run is a piece on its own, so reversing moves it:
            // right-to-left letters, spaces, punctuation, and digits unless preserved.
            pieces.Add(line[start..end]);
        }
        if (fixTags)
            SwapTagPairs(pieces);
        pieces.Reverse();
        return string.Concat(pieces);
    }

    /// <summary>
    /// Swaps each opening tag with the closing tag of the same name that follows it, so that the pair
    /// still encloses its text once the pieces are reversed.
    /// </summary>
    private static void SwapTagPairs(List<string> pieces)
    {
        var open = new List<int>();
        for (int i = 0; i < pieces.Count; i++)
        {
            // Only a piece that is exactly one tag is paired; tags inside a run keep their order.
            if (TagEnd(pieces[i], 0) != pieces[i].Length)
                continue;
            if (pieces[i][1] != '/')
            {
                open.Add(i);
                continue;
            }
            // Pairs with the innermost open tag of that name. Tags opened after it and never
            // closed leave the list and stay where they are.
            int match = open.FindLastIndex(o => TagName(pieces[o]) == TagName(pieces[i]));
            if (match >= 0)
            {
                (pieces[open[match]], pieces[i]) = (pieces[i], pieces[open[match]]);
                open.RemoveRange(match, open.Count - match);
            }
        }
    }

    private static string TagName(string tag)
    {
        return tag.TrimStart('<', '/').Split('=', ' ', '>')[0];
    }

    /// <summary>
    /// The index after the rich-text tag that starts at <paramref name="index"/>, or -1 when none does:
    /// a tag opens with '&lt;' that no space follows, and ends at the next '&gt;'.
    /// </summary>
    private static int TagEnd(string text, int index)
    {
        // A '<' followed by a space, or with no later '>', is plain text. Otherwise the tag
        // reaches over any characters up to the first '>'.
        int close = text[index] == '<' && index + 1 < text.Length && text[index + 1] != ' ' ? text.IndexOf('>', index + 1) : -1;
        return close < 0 ? -1 : close + 1;
    }

    /// <summary>
    /// The index after any tags that start at <paramref name="index"/>, when tags are fixed.
    /// </summary>
    private static int SkipTags(string text, int index, bool fixTags)
    {
        while (fixTags && index < text.Length && TagEnd(text, index) > 0)
            index = TagEnd(text, index);
        return index;
    }

    /// <summary>
    /// The index after the character at <paramref name="index"/>, which may be a surrogate pair,
    /// or after the tag that starts there when tags are fixed.
    /// </summary>
    private static int Next(string text, int index, bool fixTags)
    {
        // A surrogate pair stays one piece so reversal never splits it.
        return fixTags && TagEnd(text, index) > 0 ? TagEnd(text, index) : index + (char.IsSurrogatePair(text, index) ? 2 : 1);
    }

    private static bool IsLeftToRight(string text, int index)
    {
        // Reads the static FastStringBuilder.preserveNumbers, which GetFixedText sets before each
        // fix. With it off, "123" shows as "321".
        return char.IsLetter(text, index) && !IsRightToLeft(text[index]) || FastStringBuilder.preserveNumbers && char.IsDigit(text, index);
    }

    private static bool IsRightToLeftLetter(char c)
    {
        return char.IsLetter(c) && IsRightToLeft(c);
    }

    /// <summary>
    /// Whether the character is in the Hebrew or Arabic blocks, or among their presentation forms.
    /// </summary>
    private static bool IsRightToLeft(char c)
    {
        // Presentation forms are included so letters that Shape has already formed still count as
        // right-to-left when reordered.
        return c >= '\u0590' && c <= '\u06FF' || c >= '\uFB1D' && c <= '\uFDFF' || c >= '\uFE70' && c <= '\uFEFF';
    }
}
