/*
 * Navigation entry categories; None is zero and so the default.
 */
namespace ZenviRo.Droid.Adapters
{
    public enum LeftNavigationAdapterDataType
    {
        None,
        Me,
        SyncData,
        CustomerOperations,
        LogOut
    }
}
