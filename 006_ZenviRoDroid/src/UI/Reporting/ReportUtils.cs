/*
 * Declares one shared string constant whose value equals its own name.
 */
namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportUtils
    {
        public const string CriteriaJSON = "CriteriaJSON";
    }
}
