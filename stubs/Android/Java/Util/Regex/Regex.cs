// Stand-in for the Android platform (Mono.Android): java.util.regex over .NET regular expressions. Java's
// possessive quantifiers (`X*+`, `X{1,3}+`...) become .NET atomic groups.
using System.Text;
using Java.Lang;

namespace Java.Util.Regex
{
    public sealed partial class Pattern : Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        readonly string pattern;

        Pattern(string pattern)
        {
            this.pattern = pattern;
            // The anchors make every match cover the whole input. That suits Matches, the only
            // matcher call here, while Java's Matcher also has find and lookingAt.
            regex = new System.Text.RegularExpressions.Regex(@"\A(?:" + Translate(pattern) + @")\z");
        }

        public static Pattern Compile(string regex) => new Pattern(regex);

        public Matcher Matcher(ICharSequence input) => new Matcher(regex, input?.ToString() ?? string.Empty);
        public Matcher Matcher(string input) => new Matcher(regex, input ?? string.Empty);

        public override string ToString() => pattern;

        /// <summary>Rewrites each possessive quantifier as an atomic group around its atom.</summary>
        static string Translate(string java)
        {
            var output = new StringBuilder();
            int atomStart = -1;
            for (int i = 0; i < java.Length; i++)
            {
                char c = java[i];
                int start = output.Length;
                if (c == '\\' && i + 1 < java.Length)
                {
                    output.Append(c).Append(java[++i]);
                    atomStart = start;
                }
                else if (c == '[')
                {
                    int end = i + 1;
                    if (end < java.Length && java[end] == '^') end++;
                    if (end < java.Length && java[end] == ']') end++;
                    while (end < java.Length && java[end] != ']')
                        end += java[end] == '\\' ? 2 : 1;
                    output.Append(java, i, end - i + 1);
                    i = end;
                    atomStart = start;
                }
                else if (c == '(')
                {
                    int depth = 0, end = i;
                    for (; end < java.Length; end++)
                    {
                        if (java[end] == '\\') { end++; continue; }
                        if (java[end] == '(') depth++;
                        else if (java[end] == ')' && --depth == 0) break;
                    }
                    output.Append('(').Append(Translate(java.Substring(i + 1, end - i - 1))).Append(')');
                    i = end;
                    atomStart = start;
                }
                else if (c == '*' || c == '+' || c == '?' || c == '{')
                {
                    int end = i;
                    if (c == '{')
                        end = java.IndexOf('}', i);
                    string quantifier = java.Substring(i, end - i + 1);
                    i = end;
                    if (i + 1 < java.Length && java[i + 1] == '+' && atomStart >= 0)
                    {
                        i++;
                        string atom = output.ToString(atomStart, output.Length - atomStart);
                        output.Length = atomStart;
                        output.Append("(?>").Append(atom).Append(quantifier).Append(')');
                    }
                    else
                        output.Append(quantifier);
                    atomStart = -1;
                }
                else
                {
                    output.Append(c);
                    atomStart = c == '|' || c == '^' || c == '$' ? -1 : start;
                }
            }
            return output.ToString();
        }
    }

    public sealed partial class Matcher : Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        readonly string input;

        internal Matcher(System.Text.RegularExpressions.Regex regex, string input) { this.regex = regex; this.input = input; }

        /// <summary>Whether the whole input matches the pattern.</summary>
        public bool Matches() => regex.IsMatch(input);
    }
}
