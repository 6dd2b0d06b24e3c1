using Xunit;

namespace ZenviRo.Tests.Library
{
    /// <summary>The rules of an order that its screen calls.</summary>
    [Collection("device")]
    public class OrderRulesTests : IClassFixture<BackEndServer>
    {
        readonly BackEndServer server;

        public OrderRulesTests(BackEndServer server) => this.server = server;

        [Fact]
        public void AContractChosenAfterTheLinesGivesThemItsPrice()
        {
            // maria's Migros Altunizade: 2 CS Fizz Cola 0.33 L at the general price, 8,10 with VAT; then contract C-2024-002.
            DeviceSession.Received(server, "maria", "pass");
            var order = new ORD.Order { IdCustomerDelivery = 12 };
            order.OrderDetails.Add(new ORD.OrderDetail { Valid = true, IdProduct = 1, IdUnit = 14, MtQuantity = 2, MtPriceUnitWithVat = 8.1m, MtPriceGrossWithVat = 16.2m });
            order.IdContract = 2;

            order.RemoveOrderDetailsNotBelongToContract();

            Assert.True(order.OrderDetails[0].Valid);
            Assert.Equal(7.5m, order.OrderDetails[0].MtPriceUnitWithVat);
            Assert.Equal(15m, order.OrderDetails[0].MtPriceGrossWithVat);
        }
    }
}
