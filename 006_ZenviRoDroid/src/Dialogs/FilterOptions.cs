/*
 * Filter option codes numbered 0 to 13 in declaration order; Route, as zero, is the default value.
 */
namespace ZenviRo.Droid.Dialogs
{
    public enum FilterOptions
    {
        Route,
        Customer,
        TaskType,
        User,
        TaskUser,
        TaskExecutionStatus,
        SurveyCategory,
        EquipmentAnswer,
        Date,
        RequestType,
        MemApprovalStatus,
        Driver,
        ChainAndFormat,
        Survey
    }
}
