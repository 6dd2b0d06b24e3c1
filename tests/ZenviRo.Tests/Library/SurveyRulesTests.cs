using SUR;
using Xunit;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Tests.Library
{
    /// <summary>The rules of a survey's saved result.</summary>
    [Collection("device")]
    public class SurveyRulesTests
    {
        [Fact]
        public void TheSavedScoreCountsOnlyTheGivenAnswersNotAnUntickedBoxNorANo()
        {
            Global.Context = new Android.App.Activity();
            // Clear leaves no rows from earlier tests in the survey tables.
            DatabaseManager.CreateDatabase(DbUtils.SfaDb, DatabaseManager.DatabaseCreationType.Clear);
            var result = new Result { IdSurvey = 1, IdCustomer = 3, DsUniqueKey = "result-1" };
            result.ResultDetails.Add(new ResultDetail { IdQuestion = 101, IdAnswer = 1, FlAnswer = 1, Valid = true, MtScore = 5, DsUniqueKey = "d-1" });
            result.ResultDetails.Add(new ResultDetail { IdQuestion = 101, IdAnswer = 2, FlAnswer = 0, Valid = false, MtScore = 3, DsUniqueKey = "d-2" });
            result.ResultDetails.Add(new ResultDetail { IdQuestion = 103, MtAnswer = 12, Valid = true, MtScore = 2, DsUniqueKey = "d-3" });
            result.ResultDetails.Add(new ResultDetail { IdQuestion = 107, FlAnswer = 0, Valid = true, MtScore = 3, DsUniqueKey = "d-4" });
            result.ResultDetails.Add(new ResultDetail { IdQuestion = 502, FlAnswer = 0, Valid = true, MtScore = 10, DsUniqueKey = "d-5" });

            Assert.True(SurveyManager.SurveySave(result));

            // 7 = 5 for the ticked answer of d-1 + 2 for the numeric answer of d-3; the unticked
            // box d-2 and the "no" answers d-4 and d-5 add nothing.
            Assert.Equal(7, Result.RetrieveFirst("DS_UNIQUE_KEY = @p0", "result-1").MtScore);
        }
    }
}
