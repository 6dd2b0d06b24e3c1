// Replacement of the app's back end: the customer's stock. The back end's stock of each warehouse now
// (SRV_WAREHOUSE_STOCK) answers for the warehouse of the customer; the devices' STO_STOCK_BALANCE is the copy
// they received with their data.
using System.Collections.Generic;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Server
{
    public partial class Store
    {
        /// <summary>The stock of the customer's warehouse, per product and unit.</summary>
        public List<CustomerStockUpdateResponse> GetCustomerStockUpdate(CustomerStockUpdateRequest request, long idUser)
        {
            return Rows<CustomerStockUpdateResponse>(
                "SELECT s.ID_PRODUCT AS IdProduct, s.ID_UNIT AS IdUnit, s.MT_QUANTITY AS MtQuantity FROM SRV_WAREHOUSE_STOCK s " +
                "JOIN CUS_CUSTOMER c ON c.ID_WAREHOUSE = s.ID_WAREHOUSE WHERE c.ID_CUSTOMER = @customer ORDER BY s.ID_PRODUCT, s.ID_UNIT",
                ("@customer", request.IdCustomer));
        }
    }
}
