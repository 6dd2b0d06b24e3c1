using System.Globalization;

namespace meltenex.pep.stdlib
{
    /// <summary>
    /// String helpers the host app uses through <c>using static meltenex.pep.stdlib.Extension</c>.
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// string.Format with the current culture: "{0} products".With(3) gives "3 products".
        /// </summary>
        public static string With(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }
    }
}
