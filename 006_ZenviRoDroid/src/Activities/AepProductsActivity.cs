/*
 * Lists the trade items of a customer's AEPs for one visit, lets the user narrow them with
 * cascading category, sub-group, brand and size spinners, a distribution type spinner and five
 * check boxes, and saves the answers. StartUp reads the intent extras, loads the stored results
 * for the customer and visit, and splits their details: those of the AEP question types feed the
 * list adapter, and those with higher question ids are kept as survey answers. Every filter change
 * stores its criterion in a field and calls Filter, which hands all criteria to the adapter.
 * Survey answers are edited in AepSurveyActivity and merged back by unique key in
 * OnActivityResult. SaveAepResult rebuilds each AEP's detail list from the survey answers and the
 * list rows, then persists every result and closes.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Screen size and orientation changes are handled by the activity itself, so rotation does not
    /// recreate it and the filter fields and merged survey answers stay in memory.
    /// </summary>
    [Activity(WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, Label = "@string/AepProductsActivity_Title")]
    public class AepProductsActivity : BaseActivity
    {
        RecyclerView rcvAepTradeItems;

        /// <summary>
        /// Created in StartUp, so OnBackPressed and SaveAepResult rely on StartUp having run.
        /// </summary>
        AepTradeItemsListAdapter tradeItemsAdapter;

        TELREVIOSpinner spnCategory;
        TELREVIOSpinner spnSubGroup;
        TELREVIOSpinner spnBrand;
        TELREVIOSpinner spnSize;
        TELREVIOSpinner spnAepDistributionType;
        CheckBox cbFocus;
        CheckBox cbPromoPrice;
        CheckBox cbAllQuantity;
        CheckBox cbPromo;
        CheckBox cbOoc;
        /// <summary>
        /// StartUp reads the AEP, customer and visit keys as long extras and the name key as a
        /// string extra.
        /// </summary>
        public const string AepProductsActivityIdAepLongKey = "aep_products_id_aep_long_key";
        public const string AepProductsActivityAepNameStringKey = "aep_products_aep_name_string_key";
        public const string AepProductsActivityIdCustomerLongKey = "aep_products_id_customer_long_key";
        public const string AepProductsActivityIdVisitLongKey = "aep_products_id_visit_long_key";

        /// <summary>
        /// Check box criteria handed to Filter; they start false, while focus, declared further
        /// down, starts true.
        /// </summary>
        bool promo;
        bool promoPrice;
        bool allQuantity;
        bool ooc;

        /// <summary>
        /// Spinner criteria handed to Filter; each is null while its spinner has no item selected.
        /// </summary>
        long? idBusinessCategory1;
        long? idBusinessCategory2;
        long? idCategory3;
        long? idCategory7;
        long? idAepDistributionType;

        /// <summary>
        /// The field initializer runs when the activity object is constructed, before OnCreate;
        /// SaveAepResult looks up question ids by subtype in this list.
        /// </summary>
        List<SUR.SurveyQuestion> QuestionTypes = SUR.SurveyQuestion.RetrieveAepQuestionTypes();

        /// <summary>
        /// Survey answers, meaning details whose question id is above every AEP question type id;
        /// replaced in StartUp, merged in OnActivityResult, sent to the survey screen and appended
        /// into the AEP lists on save.
        /// </summary>
        private List<SUR.ResultAepDetail> SurveyResultAepDetails { get; set; } = new List<SUR.ResultAepDetail>();

        /// <summary>
        /// Stored results for this customer and visit; SaveAepResult adds missing AEPs to it and
        /// persists the whole list.
        /// </summary>
        private List<SUR.ResultAep> ResultAeps { get; set; }
        private long? IdAep { get; set; }
        private CUS.Customer Customer { get; set; }
        private long IdVisit { get; set; }
        private GenericSpinnerAdapter<PRD.BusinessCategory> CategoryAdapter { get; set; }
        private GenericSpinnerAdapter<PRD.BusinessCategory> SubGroupAdapter { get; set; }
        private GenericSpinnerAdapter<PRD.Category> BrandAdapter { get; set; }
        private GenericSpinnerAdapter<PRD.Category> SizeAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The views must be found and their handlers wired before StartUp attaches adapters
            // and reads spinner selections, so the two calls keep this order.
            SetContentView(Resource.Layout.aep_products);

            SetControlsAndEvents();

            StartUp();
        }

        public override void OnBackPressed()
        {
            // When the adapter reports unsaved changes the user must confirm before leaving; both
            // branches run the base back handling and then Finish.
            if (tradeItemsAdapter.IsDirty)
                ControlUtils.ConfirmShow(this, Resource.String.Negocio_Salir, () =>
                {
                    base.OnBackPressed();
                    Finish();
                });
            else
            {
                base.OnBackPressed();
                Finish();
            }
        }

        public override int? ToolbarIconResourceId { get { return Resource.Drawable.account_price; } }
        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.Brand_AepColor; } }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get { return Resource.Style.ToolbarSubTitleTextApperance; }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.aep_products_menu, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The save item runs SaveAepResult and then falls through to the base handler instead
            // of returning.
            if (item.ItemId == Resource.Id.aep_products_menu_save)
            {
                SaveAepResult();
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // Home goes through OnBackPressed so it gets the same unsaved-changes check as the
                // back key.
                OnBackPressed();

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Each instance takes its own code from the shared counter; OnActivityResult accepts only
        /// results carrying this code.
        /// </summary>
        private int SurveyRequestCode = GlobalEvents.GetNextRequestCode();

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Merges the answers returned by the survey screen into SurveyResultAepDetails; a
            // cancelled survey or another request code changes nothing.
            if (requestCode == SurveyRequestCode && resultCode == Result.Ok)
            {
                // Reads the same extra key that TradeItemsAdapter_QuestionClickNew filled when it
                // started the survey.
                var returnedResult = data.GetStringExtra("AepSurveyActivityResultsJsonStringKey").FromJsonString<List<SUR.ResultAepDetail>>();

                foreach (var result in returnedResult)
                {
                    // Answers are matched by DsUniqueKey, not by question or product. Example: the
                    // returned list has keys A, already stored, and B, not stored; A is updated in
                    // place and B is appended, so the list grows by one.
                    var resultDetail = SurveyResultAepDetails.FirstOrDefault(x => x.DsUniqueKey.Equals(result.DsUniqueKey));

                    if (resultDetail == null)
                    {
                        // A new answer is stored as a field-by-field copy rather than the returned
                        // object.
                        SurveyResultAepDetails
                            .Add(new SUR.ResultAepDetail
                            {
                                IdAep = result.IdAep,
                                IdAnswer = result.IdAnswer,
                                DsAnswer = result.DsAnswer,
                                DsUniqueKey = result.DsUniqueKey,
                                DtAnswer = result.DtAnswer,
                                FlAnswer = result.FlAnswer,
                                IdProduct = result.IdProduct,
                                IdQuestion = result.IdQuestion,
                                MtAnswer = result.MtAnswer,
                                Valid = result.Valid,
                                VrFlSent = result.VrFlSent
                            });
                    }
                    else
                    {
                        // For a known answer only the answer values and flags change; its AEP,
                        // product, question and key are kept.
                        resultDetail.DsAnswer = result.DsAnswer;
                        resultDetail.DtAnswer = result.DtAnswer;
                        resultDetail.FlAnswer = result.FlAnswer;
                        resultDetail.IdAnswer = result.IdAnswer;
                        resultDetail.MtAnswer = result.MtAnswer;
                        resultDetail.Valid = result.Valid;
                        resultDetail.VrFlSent = result.VrFlSent;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the views and subscribes every selection and check handler; no spinner or list
        /// adapter is attached here.
        /// </summary>
        private void SetControlsAndEvents()
        {
            spnCategory = FindViewById<TELREVIOSpinner>(Resource.Id.aep_products_spinner_category);
            spnSubGroup = FindViewById<TELREVIOSpinner>(Resource.Id.aep_products_spinner_sub_group);
            spnBrand = FindViewById<TELREVIOSpinner>(Resource.Id.aep_products_spinner_brand);
            spnSize = FindViewById<TELREVIOSpinner>(Resource.Id.aep_products_spinner_size);
            spnAepDistributionType = FindViewById<TELREVIOSpinner>(Resource.Id.aep_products_spinner_aep_distribution_type);

            cbFocus = FindViewById<CheckBox>(Resource.Id.aep_products_checkbox_focus);
            cbPromoPrice = FindViewById<CheckBox>(Resource.Id.aep_products_checkbox_promo_price);
            cbAllQuantity = FindViewById<CheckBox>(Resource.Id.aep_products_checkbox_all_qtd);
            cbPromo = FindViewById<CheckBox>(Resource.Id.aep_products_checkbox_promo);
            cbOoc = FindViewById<CheckBox>(Resource.Id.aep_products_checkbox_ooc);

            rcvAepTradeItems = FindViewById<RecyclerView>(Resource.Id.aep_products_recyclerview);
            rcvAepTradeItems.SetLayoutManager(new LinearLayoutManager(this));

            spnCategory.ItemSelectedNew += SpnCategory_ItemSelectedNew;
            spnSubGroup.ItemSelectedNew += SpnSubGroup_ItemSelectedNew;
            spnBrand.ItemSelectedNew += SpnBrand_ItemSelectedNew;
            spnSize.ItemSelectedNew += SpnSize_ItemSelectedNew;
            spnAepDistributionType.ItemSelectedNew += SpnAepDistributionType_ItemSelectedNew;
            cbFocus.CheckedChange += CbFocus_CheckedChange;
            cbPromoPrice.CheckedChange += CbPromoPrice_CheckedChange;
            cbAllQuantity.CheckedChange += CbAllQuantity_CheckedChange;
            cbPromo.CheckedChange += CbPromo_CheckedChange;
            cbOoc.CheckedChange += CbOoc_CheckedChange;
        }

        private void StartUp()
        {
            // IdAep stays null when the extra is absent.
            if (Intent.HasExtra(AepProductsActivityIdAepLongKey))
                IdAep = Intent.GetLongExtra(AepProductsActivityIdAepLongKey, 0);

            if (Intent.HasExtra(AepProductsActivityAepNameStringKey))
                SetSubtitle(Intent.GetStringExtra(AepProductsActivityAepNameStringKey));

            // A missing customer or visit extra falls back to 0.
            Customer = CUS.Customer.GetInstance(Intent.GetLongExtra(AepProductsActivityIdCustomerLongKey, 0));
            IdVisit = Intent.GetLongExtra(AepProductsActivityIdVisitLongKey, 0);

            // The four cascading spinners get empty adapters here;
            // RefreshCriterasAccordingToListedProducts fills them later from the listed products.
            // The last argument is resource text given to each adapter.
            CategoryAdapter = new GenericSpinnerAdapter<PRD.BusinessCategory>(this, r => r.IdBusinessCategory.GetValueOrDefault(), r => r.DsBusinessCategory, GetString(Resource.String.Splash_BusinessCategory))
            {
                ViewTextSize = 10
            };
            spnCategory.Adapter = CategoryAdapter;

            SubGroupAdapter = new GenericSpinnerAdapter<PRD.BusinessCategory>(this, r => r.IdBusinessCategory.GetValueOrDefault(), r => r.DsBusinessCategory, GetString(Resource.String.Splash_BusinessCategory2))
            {
                ViewTextSize = 10
            };
            spnSubGroup.Adapter = SubGroupAdapter;

            BrandAdapter = new GenericSpinnerAdapter<PRD.Category>(this, r => r.IdCategory.GetValueOrDefault(), r => r.DsCategory, GetString(Resource.String.Splash_Category))
            {
                ViewTextSize = 10
            };
            spnBrand.Adapter = BrandAdapter;

            SizeAdapter = new GenericSpinnerAdapter<PRD.Category>(this, r => r.IdCategory.GetValueOrDefault(), r => r.DsCategory, GetString(Resource.String.Splash_Category7))
            {
                ViewTextSize = 10
            };
            spnSize.Adapter = SizeAdapter;

            // The distribution type spinner is filled once with all types and is not narrowed by
            // the listed products.
            GenericSpinnerAdapter<SUR.AepDistributionType> aepDistributionTypes = new GenericSpinnerAdapter<SUR.AepDistributionType>(this, r => r.IdAepDistributionType.GetValueOrDefault(), r => r.DsAepDistributionType, GetString(Resource.String.Aep_General_AepDistributionType));
            aepDistributionTypes.Items.ReplaceAllExistingItems(SUR.AepDistributionType.RetrieveAll());

            aepDistributionTypes.ViewTextSize = 10;
            spnAepDistributionType.Adapter = aepDistributionTypes;

            var idAepQuestionTypes = SUR.SurveyQuestion.RetrieveAepQuestionTypes().Select(p => p.IdQuestion).ToList();

            ResultAeps = SUR.ResultAep
                .RetrieveByIdCustomerAndVisit(Customer.IdCustomer, IdVisit);

            // Keeps details whose question id is greater than the largest AEP question type id.
            // Example: with type ids {3, 5, 8}, a detail with IdQuestion 9 lands here, one with 5
            // goes to the adapter list below, and one with 4 goes to neither. First needs at least
            // one question type.
            SurveyResultAepDetails = ResultAeps
                            .SelectMany(x => x.ResultAepDetails.Where(y => y.IdQuestion > idAepQuestionTypes.OrderByDescending(z => z).First())).ToList();

            var ResultAepDetails = ResultAeps
                                    .SelectMany(x => x.ResultAepDetails.Where(y => idAepQuestionTypes.Contains(y.IdQuestion))).ToList();



            // The adapter gets the customer and the question-type details; its question clicks
            // open the survey screen.
            tradeItemsAdapter = new AepTradeItemsListAdapter(this, Customer, ResultAepDetails);
            tradeItemsAdapter.QuestionClickNew += TradeItemsAdapter_QuestionClickNew;
            rcvAepTradeItems.SetAdapter(tradeItemsAdapter);

            // Built after the adapter exists, because the combinations come from the adapter's
            // Products.
            DistinctProductCategories = CategorySubGroupBrandSizeId.FromProducts(tradeItemsAdapter.Products);

            RefreshCriterasAccordingToListedProducts();

            // No notification is needed because the adapter was only just attached.
            Filter(notifyDataSetChanged: false);
        }

        /// <summary>
        /// One distinct combination of the four product classification ids;
        /// RefreshCriterasAccordingToListedProducts uses these to offer only values that occur
        /// together among the listed products.
        /// </summary>
        public class CategorySubGroupBrandSizeId
        {
            public long? IdBusinessCategory1 { get; set; }

            public long? IdBusinessCategory2 { get; set; }

            public long? IdCategory3 { get; set; }

            public long? IdCategory7 { get; set; }

            public static List<CategorySubGroupBrandSizeId> FromProducts(List<PRD.Product> products)
            {
                // Grouping by an anonymous type compares all four ids by value, nulls included, so
                // each combination appears once. Example: products (1,2,3,7), (1,2,3,7) and
                // (1,2,4,7) give two entries.
                return products
                    .GroupBy(p => new { p.IdBusinessCategory1, p.IdBusinessCategory2, p.IdCategory3, p.IdCategory7 })
                    .Select(g => new CategorySubGroupBrandSizeId
                    {
                        IdBusinessCategory1 = g.Key.IdBusinessCategory1,
                        IdBusinessCategory2 = g.Key.IdBusinessCategory2,
                        IdCategory3 = g.Key.IdCategory3,
                        IdCategory7 = g.Key.IdCategory7
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Set once in StartUp and read by every cascade refresh.
        /// </summary>
        public List<CategorySubGroupBrandSizeId> DistinctProductCategories { get; set; }

        private void Filter(bool notifyDataSetChanged = true)
        {
            // Hands every current spinner id and check flag to the adapter; only StartUp passes
            // false for the notification.
            tradeItemsAdapter
                .FilterAdapter(
                    idBusinessCategory1,
                    idBusinessCategory2,
                    idCategory3,
                    idCategory7,
                    idAepDistributionType,
                    focus,
                    promoPrice,
                    allQuantity,
                    promo,
                    ooc,
                    notifyDataSetChanged);
        }

        /// <summary>
        /// Unlike the other four flags this starts true, so the first Filter runs with focus set.
        /// </summary>
        private bool focus = true;

        private void SaveAepResult()
        {
            // Builds the full set of results from the rows and survey answers, persists it and
            // closes; any failure leaves the screen open.
            this.HideKeyboard();

            try
            {
                // With no rows nothing is saved and the screen stays open.
                if (!tradeItemsAdapter.Items.Any())
                    return;

                // Maps AEP id to AEP type; null ids and types become 0.
                Dictionary<long, long> idAeps = new Dictionary<long, long>();

                // AEP ids come from three sources: item rows, detail rows, and customer AEPs that
                // have at least one survey answer.
                var aeps1 = tradeItemsAdapter.Items
                    .Where(x => x.GetType() == ListItem.AepItem)
                    .Select(y => y as AepTradeItemsListItem)
                    .Select(p => new { p.IdAep, p.IdAepType })
                    .Distinct()
                    .ToList();

                var aeps2 = tradeItemsAdapter.Items
                    .Where(x => x.GetType() == ListItem.AepItemDetail)
                    .Select(y => y as AepTradeItemsListItemDetail)
                    .Select(p => new { p.IdAep, p.IdAepType })
                    .Distinct()
                    .ToList();

                // An AEP answered only through the survey screen still gets a result because of
                // this source.
                var aeps3 = Customer.Aeps.Where(x => SurveyResultAepDetails.Select(y => y.IdAep).Contains(x.IdAep)).Select(p => new { p.IdAep, p.IdAepType }).Distinct()
                    .ToList();

                // The first source is added directly; the later two only add ids not yet present,
                // so the type from the earliest source wins.
                foreach (var idAep in aeps1)

                    idAeps.Add(idAep.IdAep.GetValueOrDefault(), idAep.IdAepType.GetValueOrDefault());

                foreach (var idAep in aeps2)
                {
                    if (!idAeps.Keys.Contains(idAep.IdAep.GetValueOrDefault()))
                    {
                        idAeps.Add(idAep.IdAep.GetValueOrDefault(), idAep.IdAepType.GetValueOrDefault());
                    }
                }

                foreach (var idAep in aeps3)
                {
                    if (!idAeps.Keys.Contains(idAep.IdAep.GetValueOrDefault()))
                    {
                        idAeps.Add(idAep.IdAep.GetValueOrDefault(), idAep.IdAepType.GetValueOrDefault());
                    }
                }


                // One timestamp is shared by every result created in this save.
                DateTime now = DateTime.Now;

                foreach (var idAep in idAeps)
                {
                    // Each AEP without a stored result gets a new one with an empty detail list
                    // and a fresh unique key.
                    if (!ResultAeps.Any(x => x.IdAep == idAep.Key))
                    {
                        ResultAeps.Add(new SUR.ResultAep
                        {
                            ResultAepDetails = new List<SUR.ResultAepDetail>(),
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            DtResult = now,
                            IdAep = idAep.Key,
                            IdAepType = idAep.Value,
                            IdCustomer = Customer.IdCustomer.GetValueOrDefault(),
                            IdVisit = IdVisit
                        });
                    }
                }

                // Only item and detail rows carry answers to write.
                List<ListItem> CashedProducts = tradeItemsAdapter
                    .Items
                    .Where(x => x.GetType() == ListItem.AepItem || x.GetType() == ListItem.AepItemDetail).ToList();

                // Records per AEP whether its detail list has already been replaced during this
                // save; every entry starts false.
                Dictionary<long, bool> newListCreateds = new Dictionary<long, bool>();

                idAeps.Keys.ToList().ForEach(x => newListCreateds.Add(x, false));

                // Survey answers are added before the row answers, so they sit at the front of
                // each rebuilt list.
                foreach (var item in SurveyResultAepDetails)
                {

                    var resultAep = ResultAeps
                                    .FirstOrDefault(x => x.IdAep == item.IdAep.GetValueOrDefault());

                    // A stored result (IdResultAep set), or an unsaved one with no list, has its
                    // list replaced once by an empty one, so loaded details are dropped and
                    // rebuilt; a result created above keeps its empty list. Example: stored AEP 12
                    // with five loaded details and two survey answers ends with just those two
                    // before the rows add theirs.
                    if (resultAep.IdResultAep != null
                        || (resultAep.IdResultAep == null && resultAep.ResultAepDetails == null))
                    {
                        if (!newListCreateds[item.IdAep.GetValueOrDefault()])
                        {
                            resultAep.ResultAepDetails = new List<SUR.ResultAepDetail>();

                            newListCreateds[item.IdAep.GetValueOrDefault()] = true;
                        }
                    }

                    resultAep.ResultAepDetails.Add(item);
                }

                foreach (var item in CashedProducts)
                {
                    // An item row yields a quantity answer and a distribution type answer.
                    if (item.GetType() == ListItem.AepItem)
                    {
                        var aepTradeItemsListItem = (item as AepTradeItemsListItem);

                        var resultAep = ResultAeps
                            .FirstOrDefault(x => x.IdAep == aepTradeItemsListItem.IdAep.GetValueOrDefault());

                        // The same reset rule with the same flags, so a list already cleared for a
                        // survey answer is not cleared again.
                        if (resultAep.IdResultAep != null
                            || (resultAep.IdResultAep == null && resultAep.ResultAepDetails == null))
                        {
                            if (!newListCreateds[aepTradeItemsListItem.IdAep.GetValueOrDefault()])
                            {
                                resultAep.ResultAepDetails = new List<SUR.ResultAepDetail>();

                                newListCreateds[aepTradeItemsListItem.IdAep.GetValueOrDefault()] = true;
                            }
                        }

                        // Reuses the row's saved detail for the quantity question so its unique
                        // key stays; otherwise a new detail with a fresh key is built.
                        var resultAepDetail = aepTradeItemsListItem.SavedItems
                            .FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(y => y.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductQuantity).IdQuestion);

                        if (resultAepDetail == null)
                        {
                            // VrFlSent is true when no quantity was entered. Example: Quantity
                            // null gives true, Quantity 4 gives false and MtAnswer 4.
                            resultAepDetail = new SUR.ResultAepDetail
                            {
                                IdAep = aepTradeItemsListItem.IdAep.GetValueOrDefault(),
                                IdProduct = aepTradeItemsListItem.IdProduct.GetValueOrDefault(),
                                DsUniqueKey = Guid.NewGuid().ToString(),
                                IdQuestion = QuestionTypes.FirstOrDefault(x => x.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductQuantity).IdQuestion,
                                MtAnswer = aepTradeItemsListItem.Quantity,
                                VrFlSent = aepTradeItemsListItem.Quantity == null ? true : false,
                                Valid = true,
                            };
                            resultAep.ResultAepDetails.Add(resultAepDetail);
                        }
                        else
                        {
                            // For a reused detail only VrFlSent is recomputed; its answer values
                            // are taken as they stand in SavedItems.
                            resultAepDetail.VrFlSent = aepTradeItemsListItem.Quantity == null ? true : false;
                            resultAep.ResultAepDetails.Add(resultAepDetail);
                        }

                        var resultAepDetail2 = aepTradeItemsListItem.SavedItems
                            .FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(y => y.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductAepDistributionTypes).IdQuestion);

                        // A new distribution type answer takes the row's selected type with
                        // VrFlSent false; a saved one is added unchanged.
                        if (resultAepDetail2 == null)
                        {
                            resultAepDetail2 = new SUR.ResultAepDetail
                            {
                                IdAep = aepTradeItemsListItem.IdAep.GetValueOrDefault(),
                                IdProduct = aepTradeItemsListItem.IdProduct.GetValueOrDefault(),
                                DsUniqueKey = Guid.NewGuid().ToString(),
                                IdQuestion = QuestionTypes.FirstOrDefault(x => x.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductAepDistributionTypes).IdQuestion,
                                IdAnswer = aepTradeItemsListItem.SelectedIdAepDistributionType,
                                VrFlSent = false,
                                Valid = true,
                            };

                            resultAep.ResultAepDetails.Add(resultAepDetail2);
                        }
                        else
                        {
                            resultAep.ResultAepDetails.Add(resultAepDetail2);
                        }
                    }
                    else if (item.GetType() == ListItem.AepItemDetail)
                    {
                        // A detail row yields the availability answer from OutOfCommunication and
                        // the promotion price answer from PromoPrice.
                        var aepTradeItemsListItemDetail = (item as AepTradeItemsListItemDetail);

                        var resultAep = ResultAeps
                            .FirstOrDefault(x => x.IdAep == aepTradeItemsListItemDetail.IdAep.GetValueOrDefault());

                        // Same one-time list reset as for item rows.
                        if (resultAep.IdResultAep != null
                            || (resultAep.IdResultAep == null && resultAep.ResultAepDetails == null))
                        {
                            if (!newListCreateds[aepTradeItemsListItemDetail.IdAep.GetValueOrDefault()])
                            {
                                resultAep.ResultAepDetails = new List<SUR.ResultAepDetail>();

                                newListCreateds[aepTradeItemsListItemDetail.IdAep.GetValueOrDefault()] = true;
                            }
                        }

                        var resultAepDetail = aepTradeItemsListItemDetail.SavedItems
                            .FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(y => y.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductDoesNotHaveAvailability).IdQuestion);

                        // As with quantity, a missing answer value sets VrFlSent to true, and a
                        // reused detail keeps its saved values.
                        if (resultAepDetail == null)
                        {
                            resultAepDetail = new SUR.ResultAepDetail
                            {
                                IdAep = aepTradeItemsListItemDetail.IdAep.GetValueOrDefault(),
                                IdProduct = aepTradeItemsListItemDetail.IdProduct.GetValueOrDefault(),
                                DsUniqueKey = Guid.NewGuid().ToString(),
                                IdQuestion = QuestionTypes.FirstOrDefault(x => x.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductDoesNotHaveAvailability).IdQuestion,
                                FlAnswer = aepTradeItemsListItemDetail.OutOfCommunication,
                                VrFlSent = aepTradeItemsListItemDetail.OutOfCommunication == null ? true : false,
                                Valid = true,
                            };
                            resultAep.ResultAepDetails.Add(resultAepDetail);
                        }
                        else
                        {
                            resultAepDetail.VrFlSent = aepTradeItemsListItemDetail.OutOfCommunication == null ? true : false;
                            resultAep.ResultAepDetails.Add(resultAepDetail);
                        }

                        var resultAepDetail2 = aepTradeItemsListItemDetail.SavedItems
                            .FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(y => y.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductPromotionPrice).IdQuestion);

                        // The promotion price answer follows the same reuse and VrFlSent rule.
                        if (resultAepDetail2 == null)
                        {
                            resultAepDetail2 = new SUR.ResultAepDetail
                            {
                                IdAep = aepTradeItemsListItemDetail.IdAep.GetValueOrDefault(),
                                IdProduct = aepTradeItemsListItemDetail.IdProduct.GetValueOrDefault(),
                                DsUniqueKey = Guid.NewGuid().ToString(),
                                IdQuestion = QuestionTypes.FirstOrDefault(x => x.QuestionSubTypeEnum == SUR.QuestionSubTypes.ProductPromotionPrice).IdQuestion,
                                FlAnswer = aepTradeItemsListItemDetail.PromoPrice,
                                VrFlSent = aepTradeItemsListItemDetail.PromoPrice == null ? true : false,
                                Valid = true,
                            };

                            resultAep.ResultAepDetails.Add(resultAepDetail2);
                        }
                        else
                        {
                            resultAepDetail2.VrFlSent = aepTradeItemsListItemDetail.PromoPrice == null ? true : false;
                            resultAep.ResultAepDetails.Add(resultAepDetail2);
                        }
                    }
                }

                // Persists every result in ResultAeps, including ones this save did not touch,
                // then closes the screen.
                SUR.ResultAepManager.SaveResultAep(ResultAeps);

                Finish();
            }
            catch (Exception ex)
            {
                // Any exception while building or saving shows its message and keeps the screen
                // open; changes already made to ResultAeps in memory stay.
                ControlUtils.NotificationShow(this, ex.Message, "");
            }
        }

        private void RefreshCriterasAccordingToListedProducts()
        {
            // Rebuilds the four spinners level by level from the listed combinations, restoring
            // each previous selection when it is still offered. The category list always holds
            // every category present.
            var previousCategoryId = spnCategory.SelectedItem<PRD.BusinessCategory>()?.IdBusinessCategory;
            var categories = PRD.BusinessCategory.RetrieveByIdList(
                DistinctProductCategories
                .Select(c => c.IdBusinessCategory1)
                .Distinct()
                .ToList());
            CategoryAdapter.Items.ReplaceAllExistingItems(categories);
            CategoryAdapter.NotifyDataSetChanged();
            SetSelectedValueIfAvaliable(spnCategory, categories, bc => bc.IdBusinessCategory.Equals(previousCategoryId));

            // Re-read after restoring, so a category that vanished is null here and does not
            // narrow the sub-groups.
            previousCategoryId = spnCategory.SelectedItem<PRD.BusinessCategory>()?.IdBusinessCategory;
            var previousSubGroupId = spnSubGroup.SelectedItem<PRD.BusinessCategory>()?.IdBusinessCategory;
            // Sub-groups are narrowed by the selected category, or not at all when none is
            // selected. Example: combinations (1,10,100,1000) and (2,20,200,2000) with category 2
            // give only sub-group 20, and a previous sub-group 10 is dropped.
            var subGroups = PRD.BusinessCategory.RetrieveByIdList(
                DistinctProductCategories
                .Where(c => previousCategoryId == null || c.IdBusinessCategory1.Equals(previousCategoryId))
                .Select(c => c.IdBusinessCategory2)
                .Distinct()
                .ToList());
            SubGroupAdapter.Items.ReplaceAllExistingItems(subGroups);
            SubGroupAdapter.NotifyDataSetChanged();
            SetSelectedValueIfAvaliable(spnSubGroup, subGroups, bc => bc.IdBusinessCategory.Equals(previousSubGroupId));

            previousSubGroupId = spnSubGroup.SelectedItem<PRD.BusinessCategory>()?.IdBusinessCategory;
            var previousBrandId = spnBrand.SelectedItem<PRD.Category>()?.IdCategory;
            // Brands are narrowed by every selection above them; a null selection places no
            // restriction at its level.
            var brands = PRD.Category.RetrieveByIdList(
                DistinctProductCategories
                .Where(c =>
                    (previousCategoryId == null || c.IdBusinessCategory1.Equals(previousCategoryId))
                    && (previousSubGroupId == null || c.IdBusinessCategory2.Equals(previousSubGroupId)))
                .Select(c => c.IdCategory3)
                .Distinct().ToList());
            BrandAdapter.Items.ReplaceAllExistingItems(brands);
            BrandAdapter.NotifyDataSetChanged();
            SetSelectedValueIfAvaliable(spnBrand, brands, c => c.IdCategory.Equals(previousBrandId));

            previousBrandId = spnBrand.SelectedItem<PRD.Category>()?.IdCategory;
            var previousSizeId = spnSize.SelectedItem<PRD.Category>()?.IdCategory;
            // Sizes are narrowed by category, sub-group and brand in the same way.
            var sizes = PRD.Category.RetrieveByIdList(
                DistinctProductCategories
                .Where(c =>
                    (previousCategoryId == null || c.IdBusinessCategory1.Equals(previousCategoryId))
                    && (previousSubGroupId == null || c.IdBusinessCategory2.Equals(previousSubGroupId))
                    && (previousBrandId == null || c.IdCategory3.Equals(previousBrandId)))
                .Select(c => c.IdCategory7)
                .Distinct()
                .ToList());
            SizeAdapter.Items.ReplaceAllExistingItems(sizes);
            SizeAdapter.NotifyDataSetChanged();
            SetSelectedValueIfAvaliable(spnSize, sizes, c => c.IdCategory.Equals(previousSizeId));
        }

        private bool SetSelectedValueIfAvaliable<T>(TELREVIOSpinner spinner, List<T> items, Predicate<T> predicate)
        {
            // List index i is shown at spinner position i + 1; a missing item passes -1. Setting
            // without an event keeps the restore from re-entering the selection handlers. The
            // result tells whether the item was found.
            var indexOfItem = items.FindIndex(predicate);
            var itemSpinnerIndex = indexOfItem > -1 ? indexOfItem + 1 : -1;
            spinner.SetSelectedPositionWithoutEvent(itemSpinnerIndex);
            return indexOfItem > -1;
        }

        void TradeItemsAdapter_QuestionClickNew(long? idProduct, List<long> idAeps)
        {
            // Opens the survey for one product across the given AEPs; the answers come back to
            // OnActivityResult under SurveyRequestCode.
            var intent = new Android.Content.Intent(this, typeof(AepSurveyActivity));
            intent.PutExtra("AepSurveyActivityIdAepsListKey", idAeps.ToArray());
            intent.PutExtra("AepSurveyActivityIdProductLongKey", idProduct.GetValueOrDefault());
            intent.PutExtra("AepSurveyActivityIdVisitLongKey", IdVisit);
            // Sends only the answers for this product and these AEPs; a null product id goes out
            // as 0 but is still matched against null here.
            intent.PutExtra("AepSurveyActivityResultsJsonStringKey", SurveyResultAepDetails.Where(x => x.IdProduct.Equals(idProduct) && idAeps.Contains(x.IdAep.GetValueOrDefault())).ToList().ToJsonString());
            StartActivityForResult(intent, SurveyRequestCode);
        }

        void TradeItemsAdapter_QuestionClick(object sender, AepTradeItemsListItem e)
        {
            // Opens the survey for a single row's product and AEP, without an AEP id list extra.
            var intent = new Android.Content.Intent(this, typeof(AepSurveyActivity));
            intent.PutExtra("AepSurveyActivityIdProductLongKey", e.IdProduct.GetValueOrDefault());
            intent.PutExtra("AepSurveyActivityIdVisitLongKey", IdVisit);
            intent.PutExtra("AepSurveyActivityResultsJsonStringKey", SurveyResultAepDetails.Where(x => x.IdProduct == e.IdProduct && x.IdAep == e.IdAep).ToList().ToJsonString());
            StartActivityForResult(intent, SurveyRequestCode);
        }

        private void SpnCategory_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Refreshing first clears lower selections that the new category no longer offers,
            // before they are read into the filter fields.
            RefreshCriterasAccordingToListedProducts();

            idBusinessCategory1 = spnCategory.SelectedItem<PRD.BusinessCategory>()?.IdBusinessCategory;
            idBusinessCategory2 = spnSubGroup.SelectedItem<PRD.BusinessCategory>()?.IdBusinessCategory;
            idCategory3 = spnBrand.SelectedItem<PRD.Category>()?.IdCategory;
            idCategory7 = spnSize.SelectedItem<PRD.Category>()?.IdCategory;

            Filter(notifyDataSetChanged: true);
        }

        private void SpnSubGroup_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            RefreshCriterasAccordingToListedProducts();

            // The category is unchanged, so only this level and the ones below are re-read.
            idBusinessCategory2 = spnSubGroup.SelectedItem<PRD.BusinessCategory>()?.IdBusinessCategory;
            idCategory3 = spnBrand.SelectedItem<PRD.Category>()?.IdCategory;
            idCategory7 = spnSize.SelectedItem<PRD.Category>()?.IdCategory;

            Filter(notifyDataSetChanged: true);
        }

        private void SpnBrand_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            RefreshCriterasAccordingToListedProducts();

            // Brand and size are re-read after the refresh narrowed the sizes.
            idCategory3 = spnBrand.SelectedItem<PRD.Category>()?.IdCategory;
            idCategory7 = spnSize.SelectedItem<PRD.Category>()?.IdCategory;

            Filter(notifyDataSetChanged: true);
        }

        private void SpnSize_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Size is the last cascade level, so no refresh is needed.
            idCategory7 = spnSize.SelectedItem<PRD.Category>()?.IdCategory;

            Filter(notifyDataSetChanged: true);
        }

        private void SpnAepDistributionType_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The distribution type is outside the cascade and changes only its own criterion.
            idAepDistributionType = spnAepDistributionType.SelectedItem<SUR.AepDistributionType>()?.IdAepDistributionType;

            Filter(notifyDataSetChanged: true);
        }

        private void CbOoc_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Each check box stores its state in its flag and refilters with a list notification.
            ooc = e.IsChecked;

            Filter(notifyDataSetChanged: true);
        }

        private void CbPromo_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            promo = e.IsChecked;

            Filter(notifyDataSetChanged: true);
        }

        private void CbAllQuantity_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            allQuantity = e.IsChecked;

            Filter(notifyDataSetChanged: true);
        }

        private void CbPromoPrice_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            promoPrice = e.IsChecked;

            Filter(notifyDataSetChanged: true);
        }

        private void CbFocus_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            focus = e.IsChecked;

            Filter(notifyDataSetChanged: true);
        }
    }
}
