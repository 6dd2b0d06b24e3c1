/*
 * Shows the finalize-detail screen for one customer. OnCreate reads the customer id from the
 * intent and sets the customer's name as the subtitle, then StartUp lists that customer's type-3
 * surveys in a vertical RecyclerView. Before binding, each product-related question is replaced by
 * one copy per survey product, so the adapter gets questions together with the stored visit
 * results.
 */
namespace ZenviRo.Droid.Tsm
{
	using System.Linq;

	using Android.App;
	using Android.Content.PM;
	using Android.OS;
	using Android.Support.V7.Widget;
	using Android.Views;
	using Android.Widget;

	using Adapters;
	using Activities;
	using CUS;
	using SUR;

	using Task = System.Threading.Tasks.Task;
	using Result = SUR.Result;

	[Activity(Label = "@string/ActivityFinalizeDetailActivity_Title", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, WindowSoftInputMode = SoftInput.StateHidden)]
	public class ActivityFinalizeDetailActivity : BaseActivity
	{
		public const string IdCustomerLong = "IdCustomerLong";

		private RecyclerView rcvSurveyAnswers;

		private long? idCustomer;

		private SurveyAnswersAdapter surveyAnswersAdapter;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.activity_finalize_detail);

			// A missing extra gives 0, so idCustomer always has a value here.
			idCustomer = Intent.GetLongExtra(IdCustomerLong, 0);
			var customer = Customer.GetInstance(idCustomer);
			SetSubtitle(customer.DsCustomer);

			StartUp();
		}

		private void StartUp()
		{
			this.rcvSurveyAnswers = FindViewById<RecyclerView>(Resource.Id.rcv_surveyanswers);
			LinearLayoutManager layoutManager = new LinearLayoutManager(this.rcvSurveyAnswers.Context);
			layoutManager.Orientation = GridLayoutManager.Vertical;
			this.rcvSurveyAnswers.SetLayoutManager(layoutManager);

			var customer = Customer.GetInstance(idCustomer);

			var surveyFiltered = customer.Surveys
				.Where(s => s.IdSurveyType == 3)
				.ToList();

            // Only results with a set IdResult are kept, so surveys without a stored result add
            // nothing to this list.
            var resultsFiltered = surveyFiltered
				.Select(s => Result.RetrieveVisitResult(customer.IdCustomer, s.IdSurvey))
				.Where(r => r.IdResult != null)
				.ToList();

			surveyFiltered.ForEach(s =>
			{
				var surveyQuestion = s.Questions
					.Where(x => x.FlProductRelated)
					.ToList();
				
				for (int i = 0; i < surveyQuestion.Count; i++)
				{
					// The original question is removed and its copies are appended at the end. For
					// example, two product questions and three products give six copies after the
					// other questions.
					s.Questions.Remove(surveyQuestion[i]);

					foreach (var surveyProduct in s.SurveyProducts.OrderBy(x => x.MtDisplayOrder))
					{
						var itemSurveyQuestion = surveyQuestion[i].ObjectCopy<SurveyQuestion>();

						itemSurveyQuestion.SurveyProduct = surveyProduct;
						s.Questions.Add(itemSurveyQuestion);
					}
				}
				// Stamps the customer id on every question, including the product copies.
				s.Questions.ForEach(x => x.IdCustomer = customer.IdCustomer);
			});

			surveyAnswersAdapter = new SurveyAnswersAdapter(surveyFiltered, resultsFiltered);
			this.rcvSurveyAnswers.SetAdapter(surveyAnswersAdapter);
        }
	}
}
