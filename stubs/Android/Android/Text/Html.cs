// Stand-in for the Android platform (Mono.Android): HTML text. FromHtml keeps the text of the markup (tags
// dropped, <br> and paragraphs as line breaks, entities decoded); styles are not kept.
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public partial class Html : Java.Lang.Object
    {
        public static ISpanned FromHtml(string source)
        {
            string text = Regex.Replace(source ?? string.Empty, @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>|</p>|</div>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            return new SpannableString(WebUtility.HtmlDecode(text));
        }
    }

    public partial class TextUtils : Java.Lang.Object
    {
        /// <summary>Escapes &lt; &gt; &amp; ' and " as HTML entities.</summary>
        public static string HtmlEncode(string s)
            => s?.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&#39;").Replace("\"", "&quot;");
    }
}

namespace Android.Text.Format
{
    /// <summary>android.text.format.DateFormat (the project only imports its namespace).</summary>
    public partial class DateFormat : Java.Lang.Object
    {
    }
}
