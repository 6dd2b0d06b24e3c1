/*
 * Holds one product line being entered for an order: its product, order-taking unit and quantity,
 * stock-count unit and quantity, flags, and the customer and contract it belongs to.
 */
using System;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderProductEntryItem
    {
        public PRD.ProductCache Product { get; set; }
        public Int64? IdUnitOrderTaking { get; set; }
        public Boolean FlUnitMandatory { get; set; }
        public decimal? MtQuantityOrderTaking { get; set; }
        /// <summary>
        /// Defaults to true for every new entry until a caller clears it.
        /// </summary>
        public Boolean FlMinimumQuantityChecked { get; set; } = true;
        public Int64? IdUnitStockCounting { get; set; }
        public decimal? MtQuantityStockCounting { get; set; }
        public CUS.Customer Customer { get; set; }
        public CUS.Contract Contract { get; set; }
    }
}
