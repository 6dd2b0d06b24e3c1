/*
 * Filter item kinds, with None as the zero default value.
 */
namespace ZenviRo.Droid.Adapters
{
    public enum FilterItemTypes
    {
        None,
        SingleSelect,
        MultiSelect,
        DateSelect,
        CustomerSelect,
        CustomerSearch
    }
}
