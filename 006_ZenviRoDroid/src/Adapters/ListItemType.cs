namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// View types of the rows of the multi-type lists (ListItem.GetType). Header and Item have the
    /// values of ListItem.TYPE_HEADER and TYPE_ITEM; Detail, the rows under a header, has the value of
    /// RecyclerViewTypes.Item, so the accounting history finds its document rows with it.
    /// </summary>
    public static class ListItemType
    {
        public const int Header = ListItem.TYPE_HEADER;
        public const int Item = ListItem.TYPE_ITEM;
        public const int Detail = (int)RecyclerViewTypes.Item;
        public const int ItemMk = 2;
        public const int TradeEquipmentOrderListHeaderType = 3;
        public const int TradeEquipmentOrderListItemType = 4;
    }
}
