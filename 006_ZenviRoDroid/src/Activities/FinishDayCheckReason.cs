/*
 * Internal reason codes, with None as the zero default value.
 */
namespace ZenviRo.Droid.Activities
{
    enum FinishDayCheckReason
    {
        None,
        StartVisit,
        TakeOrderWithoutVisit
    }
}
