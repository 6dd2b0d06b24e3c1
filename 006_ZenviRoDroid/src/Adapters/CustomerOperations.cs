/*
 * Public operation codes numbered from zero in declaration order, so reordering members changes
 * the integer value of later ones.
 */
namespace ZenviRo.Droid.Adapters
{
    public enum CustomerOperations
    {
        VisitFinalize,
        CustomerInventory,
        Order,
        Survey,
        MemOrder,
        MemAudit,
        VdoTransaction,
        Aep,
        AepEquipment,
        AepPlanogram,
        PhotoActivity,
        CustomerInfo,
        Task,
        CashCollection,
        TradeEquipment,
    }
}
