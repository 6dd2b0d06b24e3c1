namespace TSM
{
	/// <summary>
	/// The ids of TSM_ACTIVITY_TYPE the code tells apart. The screens name the same kind in several
	/// ways; those names share the id (1 work-with, 2 audit, 3 certification, 4 visit plan).
	/// </summary>
	public enum ActivityTypes
	{
		/// <summary>Work-with: the supervisor spends a day with a team member, assesses them and visits customers with them.</summary>
		WorkWithSummary = 1,
		EmployerAssessment = WorkWithSummary,
		/// <summary>The customer visits of a work-with day, answered with the CR performance survey.</summary>
		CrPerformance = WorkWithSummary,
		/// <summary>A work-with activity that follows up the result of an earlier one; it has a subject.</summary>
		ActivityResult = WorkWithSummary,
		/// <summary>Audit: the supervisor visits the team's customers and answers the audit surveys.</summary>
		TSM = 2,
		Survey = TSM,
		CustomerTrip = TSM,
		/// <summary>Certification of a team member on the general requirement and customer activity surveys.</summary>
		Certification = 3,
		GeneralRequirement = Certification,
		Attestation = Certification,
		/// <summary>Working the visit plan together with team members.</summary>
		VisitPlan = 4,
		JointWork = VisitPlan,
		Meeting = 5,
		B = 6,
		C = 7,
		D = 8,
		E = 9,
		F = 10,
		Customers = 11,
		RecyclingHours = 12,
		General = 13,
		NewCustomer = 14,
		CompleteDayAfter = 15,
		ProductIntroductionInTrade = 16,
		Promo = 17
	}
}
