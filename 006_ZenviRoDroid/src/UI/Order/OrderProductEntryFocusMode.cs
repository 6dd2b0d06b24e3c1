namespace ZenviRo.Droid.UI.Order
{
    /// <summary>
    /// Whether product entry focuses on ordering or counting stock.
    /// </summary>
    public enum OrderProductEntryFocusMode 
    {
        OrderTaking,
        StockCounting
    }
    public enum OrderProductEntryDialogMode 
    {
        None,
        OrderTaking,
        StockCounting,
        Vdoc,
        /// <summary>
        /// No price for ordering: only the stock count is offered.
        /// </summary>
        OrderTakingDisabled = StockCounting
    }
}
