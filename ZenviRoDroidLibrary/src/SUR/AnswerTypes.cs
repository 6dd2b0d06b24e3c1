namespace SUR
{
	/// <summary>
	/// How a question is answered (SUR_SURVEY_QUESTION.ID_ANSWER_TYPE). The screens name the same types differently
	/// (survey, survey answers, AEP and work-with lists), so several names share one value. 0 is the header row of a
	/// question group, which is no answer type of the data.
	/// </summary>
	public enum AnswerTypes
	{
		Header = 0,
		GroupTitle = Header,
		Group = Header,

		SingleSelect = 1,
		SingleChoice = SingleSelect,

		MultiSelect = 2,
		MultiChoice = MultiSelect,

		Wholenumber = 3,
		Integer = Wholenumber,
		PhotoCount = Wholenumber,

		Decimal = 4,
		Money = Decimal,
		Numeric = Decimal,

		Text = 5,
		FreeText = Text,
		TextArea = Text,

		Date = 6,

		Check = 7,
		Checkbox = Check,
		Bool = Check,
		MultipleOptionsQuestion = Check,

		Photo = 8
	}
}
