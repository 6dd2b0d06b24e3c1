/*
 * Row models for the certification list: one header row per question group and question rows that
 * carry their ResultDetail lists, each tagged with the AnswerType that selects its layout.
 */
using SUR;
using System.Collections.Generic;

namespace ZenviRo.Droid.Activities
{
    public abstract class SurveyQuestionBaseItem
    {
        public AnswerTypes AnswerType { get; set; }
    }

    public class SurveyQuestionGroupItem : SurveyQuestionBaseItem
    {
        public string Title { get; set; }
        /// <summary>
        /// Recomputed every time the header row is bound.
        /// </summary>
        public long Points { get; set; }
        public long? IdQuestionGroup { get; set; }
        public int Order { get; set; }
    }

    public class SurveyQuestionItem : SurveyQuestionBaseItem
    {
        public List<ResultDetail> ResultDetails { get; set; }
        public SurveyQuestion Question { get; set; }
    }

    public class PointArgs
    {
        public int Position { get; set; }
        public long? QuestionId { get; set; }
    }
}
