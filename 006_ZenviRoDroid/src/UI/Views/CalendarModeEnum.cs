/*
 * Calendar view modes; Daily is zero and so the default value.
 */
namespace ZenviRo.Droid.UI.Views
{
    public enum CalendarModeEnum
    {
        Daily,
        Weekly,
        Monthly
    }
}
