// Replacement for the Arabic text library that the score scripts use, written from Unicode's tables:
// each Arabic letter takes its joined form from the presentation forms (U+FE80 to U+FEFC), lam and
// alef become one ligature, and the text is reversed so that a label drawn left to right reads right
// to left.
using System.Text;

namespace ArabicSupport
{
    public class ArabicFixer
    {
        // The letters U+0621 to U+064A in order, each with the number of its presentation forms from
        // U+FE80 on: 1 for hamza alone, 2 for letters that join only the letter before them (isolated,
        // final), 4 for letters that join both sides (isolated, final, initial, medial); 0 for code
        // points that have none.
        const string Forms = "122224242444442222444444440000004444444224";

        static int Count(char c) => c >= '\u0621' && c <= '\u064A' ? Forms[c - '\u0621'] - '0' : 0;

        static int First(char c)
        {
            int at = 0xFE80;
            for (char k = '\u0621'; k < c; k++) at += Count(k);
            return at;
        }

        /// <summary>The ligature of lam with the alef that follows it, or 0.</summary>
        static int LamAlef(char alef) => alef switch
        {
            '\u0622' => 0xFEF5,
            '\u0623' => 0xFEF7,
            '\u0625' => 0xFEF9,
            '\u0627' => 0xFEFB,
            _ => 0,
        };

        public static string Fix(string text)
        {
            var shaped = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                int forms = Count(c);
                if (forms == 0)
                {
                    shaped.Append(c);
                    continue;
                }
                bool joinsBefore = forms > 1 && i > 0 && Count(text[i - 1]) == 4;
                char next = i + 1 < text.Length ? text[i + 1] : ' ';
                if (c == '\u0644' && LamAlef(next) != 0)
                {
                    shaped.Append((char)(LamAlef(next) + (joinsBefore ? 1 : 0)));
                    i++;
                    continue;
                }
                bool joinsAfter = forms == 4 && Count(next) > 1;
                int form = joinsAfter ? (joinsBefore ? 3 : 2) : (joinsBefore ? 1 : 0);
                shaped.Append((char)(First(c) + form));
            }
            var chars = shaped.ToString().ToCharArray();
            System.Array.Reverse(chars);
            return new string(chars);
        }
    }
}
