/*
 * Packs a Version into one long as major*100000 + minor*1000 + build and unpacks it again, so
 * 102003 becomes 1.2.3 and back. A non-numeric string gives an empty Version, whose undefined
 * build of -1 is packed as 0.
 */
using System;

namespace meltenex.pep.stdlib
{
    static class VersionExtensions
    {
        internal static Version Convert(this Version value, long rawVersion)
        {
            int major = (int)rawVersion / 100000;
            int minor = (int)(rawVersion - major * 100000) / 1000;
            int build = (int)(rawVersion - major * 100000) - minor * 1000;

            return new Version(major, minor, build);
        }

        internal static Version Convert(this Version value, string rawVersion)
        {
            if (long.TryParse(rawVersion, out long parsed))
                return value.Convert(parsed);

            return new Version();
        }

        internal static long ToLong(this Version version)
        {
            return version.Major * 100000 + version.Minor * 1000 + Math.Max(0, version.Build);
        }
    }
}
