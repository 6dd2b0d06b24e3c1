/*
 * Sync list item kinds; Normal is zero and so the default.
 */
namespace ZenviRo.Droid.Adapters
{
    public enum SyncDataItemType
    {
        Normal,
        Error,
        Separator,
        Link
    }
}
