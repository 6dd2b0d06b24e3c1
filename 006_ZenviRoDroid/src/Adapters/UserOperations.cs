/*
 * User operation codes numbered 0 to 13 in declaration order, so reordering members changes their
 * integer values.
 */
namespace ZenviRo.Droid.Adapters
{
    public enum UserOperations
    {
        VisitStart,
        VisitFinalize,
        Task,
        PostponedOrders,
        Reports,
        Messages,
        CashCollection,
        CustomerUpdateRequest,
        Update,
        Feedback,
        About,
        Calendar,
        MemRequest,
        AuditCustomerList
    }
}
