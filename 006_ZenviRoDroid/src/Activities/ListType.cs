/*
 * Four internal list kinds; VisitPlan is zero and so the default.
 */
namespace ZenviRo.Droid.Activities
{
    enum ListType
    {
        VisitPlan,
        VisitList,
        CustomerSelection,
        Manager
    }
}
