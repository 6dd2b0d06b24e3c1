using System.Linq;

namespace ZenviRo.Droid.Adapters
{
    public partial class SurveyAdapter
    {
        /// <summary>
        /// Restores the choices of a question from the answers already saved in the result: an answer
        /// is selected when its saved row says so, and unselected when it has none. The question
        /// objects are shared, so a choice left from an earlier opening of the survey never shows.
        /// </summary>
        private void SetPreviousAnswers(SurveyQuestionItem questionItem)
        {
            foreach (var answer in questionItem.Question.SurveyAnswers)
            {
                var detail = questionItem.ResultDetails.FirstOrDefault(x => x.IdQuestion.Equals(answer.IdQuestion) && x.IdAnswer.Equals(answer.IdAnswer));
                answer.Selected = detail != null && detail.FlAnswer.ToBoolean();
            }
        }
    }
}
