namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// View types of the header/detail/item lists and of the photo strips with an add button.
    /// </summary>
    public enum RecyclerViewTypes
    {
        Header = 0,
        Item = 1,
        Button = 2,
        Detail = 3
    }
}
