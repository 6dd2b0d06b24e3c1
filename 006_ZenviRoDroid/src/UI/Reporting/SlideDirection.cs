/*
 * Two slide directions; Up is zero and so the default value.
 */
namespace ZenviRo.Droid.UI.Reporting
{
    public enum SlideDirection
    {
        Up,
        Down
    }
}
