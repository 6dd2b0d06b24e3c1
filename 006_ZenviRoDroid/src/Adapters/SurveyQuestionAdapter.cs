/*
 * Declares the row models for a survey question list: an abstract base that carries the answer
 * type, a group row with title, points and optional group id, and a question row with its order,
 * question and result details. PointArgs pairs a row position with an optional question id.
 */
using System.Collections.Generic;
using Android.Content.Res;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SUR;
using AlertDialog = Android.App.AlertDialog;

namespace ZenviRo.Droid.Adapters
{
    public abstract class SurveyQuestionBaseItem
    {
        public AnswerTypes AnswerType { get; set; }
    }

    public class SurveyQuestionGroupItem : SurveyQuestionBaseItem
    {
        public string Title { get; set; }
        public long Points { get; set; }
        public long? IdQuestionGroup { get; set; }
    }

    public class SurveyQuestionItem : SurveyQuestionBaseItem
    {
        public int Order { get; set; }
        public List<ResultDetail> ResultDetails { get; set; }
        public SurveyQuestion Question { get; set; }
    }

    public class PointArgs
    {
        public int Position { get; set; }
        public long? QuestionId { get; set; }
    }
}
