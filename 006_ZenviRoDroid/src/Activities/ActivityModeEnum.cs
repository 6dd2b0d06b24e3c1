/*
 * Two modes stored in a single byte, since the enum's underlying type is byte.
 */
namespace ZenviRo.Droid.Activities
{
    public enum ActivityModeEnum : byte
    {
        New,
        Edit
    }

}
