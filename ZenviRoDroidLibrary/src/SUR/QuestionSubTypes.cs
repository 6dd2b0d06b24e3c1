namespace SUR
{
	/// <summary>
	/// The AEP question types (SUR_SURVEY_QUESTION.ID_QUESTION_SUB_TYPE): the questions a trade-item row of an AEP
	/// answers. The trade-item list and the AEP products screen name them differently.
	/// </summary>
	public enum QuestionSubTypes
	{
		ProductQuantity = 1,
		Quantity = ProductQuantity,

		ProductAepDistributionTypes = 2,
		DistributionType = ProductAepDistributionTypes,

		ProductDoesNotHaveAvailability = 3,
		OutOfCommunication = ProductDoesNotHaveAvailability,

		ProductPromotionPrice = 4,
		PromoPrice = ProductPromotionPrice
	}
}
