namespace ZenviRo.Droid.TradeEquipment
{
    /// <summary>
    /// View types of the equipment balance list: a payer group, the column captions and an
    /// equipment row.
    /// </summary>
    public enum TradeEquipmentListItemTypeEnum
    {
        Group = 0,
        Header = 1,
        Item = 2
    }
}
