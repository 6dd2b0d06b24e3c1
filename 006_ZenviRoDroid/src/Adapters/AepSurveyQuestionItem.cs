/*
 * Holds one survey question for a list, with its IdAep, its Order and its ResultAepDetails.
 */
using System.Collections.Generic;

namespace ZenviRo.Droid.Adapters
{
    public class AepSurveyQuestionItem : SurveyQuestionBaseItem
    {
        public long IdAep { get; set; }
        public int Order { get; set; }
        public List<SUR.ResultAepDetail> ResultAepDetails { get; set; }
        public SUR.SurveyQuestion Question { get; set; }
    }
}
