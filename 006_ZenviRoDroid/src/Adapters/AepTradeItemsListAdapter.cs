/*
 * Shows a customer's AEP trade items as one flat RecyclerView list and records the answers entered
 * for them. UpdateAdapter rebuilds every row from stored data and saved results: a category header
 * (type 0), then for each product a product row (type 1) followed by one row (type 5) per promo
 * AEP that offers that product. FilterAdapter only switches each row's IsVisible flag, and every
 * adapter position is an index into the visible rows, recomputed on each call. View holders report
 * edits by that position, and the handlers here update the row model, copy the value into any
 * matching saved ResultAepDetail, set IsDirty and refresh the affected rows, while
 * QuestionClickNew hands a product and its AEP ids to the listener.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Util;
using System;
using System.Linq;
using System.Collections.Generic;
using ZenviRo.Droid.ControlLibrary;
using SUR;

namespace ZenviRo.Droid.Adapters
{
    public class AepTradeItemsListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Used for the localized title of the header that collects uncategorized products.
        /// </summary>
        private Context context;
        /// <summary>
        /// Holds every row, visible or hidden, in display order; positions seen by the RecyclerView
        /// skip rows whose IsVisible is false.
        /// </summary>
        private List<ListItem> items;
        /// <summary>
        /// One spinner adapter shared by all product rows; OnCreateViewHolder attaches it to each
        /// new row's spinner.
        /// </summary>
        private GenericSpinnerAdapter<AepDistributionType> genericSpinnerAdapter;
        /// <summary>
        /// Holds one entry per distinct product id across regular and promo AEP products, and
        /// UpdateAdapter rebuilds it.
        /// </summary>
        public List<PRD.Product> Products { get; private set; } = new List<PRD.Product>();
        /// <summary>
        /// Loaded once; each handler finds here the question id that matches a saved answer to the
        /// field it edits.
        /// </summary>
        private List<SurveyQuestion> QuestionTypes;

        public List<ListItem> Items
        {
            get { return items; }
            // Copies the caller's rows and keeps their IsVisible flags; null empties the list.
            set
            {
                items.Clear();
                if (value != null)
                    items.AddRange(value);

                NotifyDataSetChanged();
            }
        }

        public event QuestionClickHandler QuestionClickNew;

        /// <summary>
        /// Receives the product id and the AEP ids built by ViewHolder_QuestionClick, with the
        /// product row's own AEP first.
        /// </summary>
        public delegate void QuestionClickHandler(long? idProduct, List<long> idAeps);

        /// <summary>
        /// Every edit handler and a question tap set this to true, and nothing in this class sets
        /// it back.
        /// </summary>
        public bool IsDirty { get; private set; }

        public AepTradeItemsListAdapter(Context context)
        {
            this.context = context;
            this.items = new List<ListItem>();
            // The spinner keys its rows by IdAepDistributionType, with a null id becoming 0, and
            // shows DsAepDistributionType as the label.
            this.genericSpinnerAdapter = new GenericSpinnerAdapter<AepDistributionType>(context, r => r.IdAepDistributionType.GetValueOrDefault(), r => r.DsAepDistributionType, "");
            this.genericSpinnerAdapter.Items.ReplaceAllExistingItems(AepDistributionType.RetrieveAll());
            this.genericSpinnerAdapter.ViewTextSize = 8;
            this.genericSpinnerAdapter.FlCustomSpinnerItem = true;
            QuestionTypes = SurveyQuestion.RetrieveAepQuestionTypes();
        }
        public AepTradeItemsListAdapter(Context context, List<ListItem> items)
            : this(context)
        {
            // The caller's list itself becomes the row store, so later changes made through either
            // reference are seen by both.
            this.items = items;
        }
        public AepTradeItemsListAdapter(Context context, CUS.Customer customer, List<ResultAepDetail> resultAepDetails = null)
            : this(context)
        {
            // Builds the rows without notifying, since no RecyclerView can observe a newly built
            // adapter yet.
            UpdateAdapter(customer, resultAepDetails, false);
        }

        public override int ItemCount
        {
            get
            {
                // Hidden rows stay in items so that a later FilterAdapter call can show them
                // again; only visible rows are counted.
                return items.Where(x => x.IsVisible).Count();
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var type = GetItemViewType(position);
            // The visible rows, rebuilt for this bind; position indexes this list, not items.
            var visibleItems = items.Where(x => x.IsVisible).ToList();

            if (type == 0)
            {
                var item = visibleItems[position] as AepTradeItemsListHeader;

                var headerHolder = holder as AepTradeListHeaderViewHolder;
                headerHolder.TextViewTradeItemListHeader.Text = item.Title;
            }
            else if (type == 1)
            {
                var item = visibleItems[position] as AepTradeItemsListItem;
                var itemHolder = holder as AepTradeListItemViewHolder;
                // Quantity is a decimal whose text may use ',' as the separator; it is shown with
                // '.', and ViewHolder_QuantityChanged swaps it back before parsing, so 1,5 is
                // shown as 1.5.
                itemHolder.EditTextTradeItemQuantity.Text = item.Quantity?.ToString().Replace(",", ".");
                itemHolder.TextViewTradeItemName.Text = item.ProductName;
                itemHolder.TextViewTradeItemQuestion.Visibility = item.ShowQuestionMark ? ViewStates.Visible : ViewStates.Invisible;
                itemHolder.ImageViewTradeItemFocus.Visibility = item.ShowFocusFlag ? ViewStates.Visible : ViewStates.Invisible;
                itemHolder.ImageViewTradeItemPromo.Visibility = item.ShowPromoStar ? ViewStates.Visible : ViewStates.Invisible;
                itemHolder.EditTextTradeItemQuantity.Visibility = ViewStates.Visible;
                itemHolder.RelativeLayoutTradeItemDistributed.Visibility = ViewStates.Visible;
                // Sets the spinner without raising its selection event, so a bind is not taken for
                // a user edit that would reset the promo rows.
                itemHolder.TELREVIOSpinnerTradeItemDistributed.SetSelectedIdWithoutEvents<AepDistributionType>(item.SelectedIdAepDistributionType);
                // Removing each handler first keeps exactly one subscription per handler when a
                // recycled holder is bound again.
                itemHolder.QuestionClick -= ViewHolder_QuestionClick;
                itemHolder.QuestionClick += ViewHolder_QuestionClick;
                itemHolder.AepDistributionTypeSelected -= ViewHolder_AepDistributionTypeSelected;
                itemHolder.AepDistributionTypeSelected += ViewHolder_AepDistributionTypeSelected;
                itemHolder.QuantityChanged -= ViewHolder_QuantityChanged;
                itemHolder.QuantityChanged += ViewHolder_QuantityChanged;

                // The margin and background are reset on every bind because a recycled holder
                // keeps what the previous row set.
                LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                par.SetMargins(0, 0, 0, 0);
                itemHolder.LinearLayoutTradeItem.SetBackgroundResource(Resource.Drawable.rectangle_for_item_topaep);
                itemHolder.LinearLayoutTradeItem.LayoutParameters = par;
                ListItem nextItem = null;
                if (position < visibleItems.Count - 1)
                    nextItem = visibleItems[position + 1];

                // A product followed by another product, by a header or by nothing closes its
                // block with a 4-pixel bottom gap.
                if (nextItem == null ||
                    nextItem.GetType() == 1 ||
                    nextItem.GetType() == 0)
                {
                    itemHolder.LinearLayoutTradeItem.SetBackgroundResource(Resource.Drawable.rectangle_for_item_topaep);
                    par.SetMargins(0, 0, 0, 4);
                    itemHolder.LinearLayoutTradeItem.LayoutParameters = par;
                }
                else if (nextItem.GetType() == 5)
                {
                    // A product followed by its promo rows gets the joined background and no gap,
                    // so the promo rows appear attached below it.
                    itemHolder.LinearLayoutTradeItem.SetBackgroundResource(Resource.Drawable.rectangle_for_item_topaep_next);
                }
            }
            else if (type == 5)
            {
                var item = visibleItems[position] as AepTradeItemsListItemDetail;
                // Finds the parent product by the virtual id that ItemId shares; the parent is
                // visible whenever this row is, since FilterAdapter hides the promo rows of hidden
                // products.
                var tradeItem = visibleItems.Where(x => x.GetType() == 1).Select(y => (AepTradeItemsListItem)y)
                    .FirstOrDefault(p => p.Id == item.ItemId);
                var itemHolder = holder as AepTradeListItemDetailViewHolder;
                // The handlers are detached while Checked and Enabled are set; otherwise
                // CheckedChange would fire and the rebind would count as a user edit.
                itemHolder.CheckBoxOutOfCommunicationChecked -= ViewHolder_CheckBoxOutOfCommunicationChecked;
                itemHolder.CheckBoxPromoPriceChecked -= ViewHolder_CheckBoxPromoPriceChecked;

                itemHolder.TextViewPromoAepName.Text = item.PromoAepName;
                itemHolder.CheckBoxPromoPrice.Checked = item.PromoPrice.GetValueOrDefault();
                itemHolder.CheckBoxOutOfCommunication.Checked = item.OutOfCommunication.GetValueOrDefault();
                itemHolder.CheckBoxPromoPrice.Enabled = item.PromoPriceEnabled;
                itemHolder.CheckBoxOutOfCommunication.Enabled = item.OutOfCommunicationEnabled;

                itemHolder.CheckBoxOutOfCommunicationChecked += ViewHolder_CheckBoxOutOfCommunicationChecked;
                itemHolder.CheckBoxPromoPriceChecked += ViewHolder_CheckBoxPromoPriceChecked;

                LinearLayout.LayoutParams par = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                par.SetMargins(0, 0, 0, 0);
                // The margin and bottom padding are cleared first because recycled holders keep
                // earlier values.
                itemHolder.LinearLayoutTradeItemAepListContainer.LayoutParameters = par;
                itemHolder.LinearLayoutTradeItemAepListContainer.SetPadding(itemHolder.LinearLayoutTradeItemAepListContainer.PaddingLeft,
                    itemHolder.LinearLayoutTradeItemAepListContainer.PaddingTop, itemHolder.LinearLayoutTradeItemAepListContainer.PaddingRight, 0);

                // A promo row directly follows its product or a sibling promo row, in both
                // UpdateAdapter order and every filtered view, so position is at least 1 here.
                var preItem = visibleItems[position - 1];
                ListItem nextItem = null;
                if (position < visibleItems.Count - 1)
                    nextItem = visibleItems[position + 1];
                if (preItem.GetType() == 1 || preItem.GetType() == 5)
                {
                    // The last promo row of a block, placed before a product, a header or the end
                    // of the list, gets 10 pixels of bottom padding.
                    if (nextItem != null && nextItem.GetType() == 1 || nextItem != null && nextItem.GetType() == 0 || nextItem == null)
                    {
                        // Only before another product does the row also take the list background
                        // and a 4-pixel gap.
                        if (nextItem != null && nextItem.GetType() == 1)
                        {
                            itemHolder.LinearLayoutTradeItemAepListContainer.SetBackgroundResource(Resource.Drawable.rectangle_for_item_topaep_list);
                            par.SetMargins(0, 0, 0, 4);
                            itemHolder.LinearLayoutTradeItemAepListContainer.LayoutParameters = par;
                        }
                        itemHolder.LinearLayoutTradeItemAepListContainer.SetPadding(itemHolder.LinearLayoutTradeItemAepListContainer.PaddingLeft,
                            itemHolder.LinearLayoutTradeItemAepListContainer.PaddingTop, itemHolder.LinearLayoutTradeItemAepListContainer.PaddingRight, 10);
                        if (preItem.GetType() == 5)
                        {
                            itemHolder.LinearLayoutTradeItemAepContainer.SetBackgroundResource(Resource.Drawable.rectangle_for_item_promoaep_noborder);
                        }
                    }
                }
                // A promo row between two siblings gets the borderless top and bottom background
                // and no vertical padding.
                if (preItem.GetType() == 5 && nextItem != null && nextItem.GetType() == 5)
                {
                    itemHolder.LinearLayoutTradeItemAepContainer.SetBackgroundResource(Resource.Drawable.rectangle_for_item_promoaep_noborder_top_bottom);
                    itemHolder.LinearLayoutTradeItemAepListContainer.SetPadding(itemHolder.LinearLayoutTradeItemAepListContainer.PaddingLeft,
                        0, itemHolder.LinearLayoutTradeItemAepListContainer.PaddingRight, 0);
                }

                // The row is highlighted only when the parent's distribution type is 1 or 2 and
                // neither box is checked. For example, type 2 with both boxes unchecked is
                // highlighted, while type 2 with promo price checked is not, and type 3 never is.
                var isHiglight = tradeItem.SelectedIdAepDistributionType == 1 || tradeItem.SelectedIdAepDistributionType == 2
                    ? !item.PromoPrice.GetValueOrDefault() && !item.OutOfCommunication.GetValueOrDefault() : false;
                itemHolder.SetColorState(isHiglight);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == 0)
            {
                return new AepTradeListHeaderViewHolder(inflater.Inflate(Resource.Layout.aeptradeitemslistitemheader, parent, false));
            }
            else if (viewType == 1)
            {
                var holder = new AepTradeListItemViewHolder(inflater.Inflate(Resource.Layout.aeptradeitemslistitem, parent, false));
                // Every product row shares the one spinner adapter, so all rows offer the same
                // choices.
                holder.TELREVIOSpinnerTradeItemDistributed.Adapter = this.genericSpinnerAdapter;
                return holder;
            }
            else if (viewType == 5)
            {
                return new AepTradeListItemDetailViewHolder(inflater.Inflate(Resource.Layout.aeptradeitemslistitemdetail, parent, false));
            }

            // UpdateAdapter produces only the codes 0, 1 and 5.
            return null;
        }

        public override int GetItemViewType(int position)
        {
            // Rebuilds the visible list on each call, so every lookup is a pass over all rows.
            return items.Where(x => x.IsVisible).ToList()[position].GetType();
        }

        public void UpdateAdapter(CUS.Customer customer, List<ResultAepDetail> resultAepDetails = null, bool notifyDataSetChanged = true)
        {
            Products.Clear();

            var aepsProducts = AepProduct.RetrieveByCustomer(customer);
            var promoAepProducts = AepProduct.RetrievePromoAepProductsByCustomer(customer);

            // Union removes duplicate ids, and a null IdProduct counts as 0.
            var productIds = aepsProducts.Select(ap => ap.IdProduct.GetValueOrDefault())
                .Union(promoAepProducts.Select(pap => pap.IdProduct.GetValueOrDefault()));
            foreach (var itemId in productIds)
            {
                this.Products.Add(PRD.Product.GetInstance(itemId));
            }

            // Keyed by IdAep: ToDictionary throws if two customer AEPs share an id, and the
            // indexer lookups below throw if a product's AEP is not among the customer's AEPs.
            var customerAeps = customer.Aeps.ToDictionary(a => a.IdAep, a => a);
            var aepIds = customerAeps?.Values?.Select(x => x.IdAep.GetValueOrDefault())?.ToList();
            // Survey questions of every customer AEP; they are used only to decide whether a
            // product row shows its question mark.
            var surveyQuestions = SurveyQuestion.RetrieveByIdAeps(aepIds);

            // Shared by all categories and only ever counted up, so each product row of one
            // rebuild gets a distinct Id starting at 1, and its promo rows copy that value into
            // ItemId.
            int virtualId = 1;
            // Appends the rows for one category's products; it is called right after that
            // category's header is added, so the rows follow their header.
            Action<List<AepProductDto>, AepTradeItemsListHeader> ProcessAepItems = (categoryProducts, header) =>
            {
                if (categoryProducts.Any())
                {
                    // Products within a category are listed by name.
                    foreach (var product in categoryProducts.OrderBy(cp => cp.Product?.DsProduct))
                    {
                        var itemModel = new AepTradeItemsListItem()
                        {
                            HeaderId = header.Id,
                            Id = virtualId,
                            IdAep = product.IdAep,
                            IdAepType = customerAeps[product.IdAep].IdAepType,
                            IdProduct = product.IdProduct,
                            ProductName = product.Product?.ProductType == PRD.ProductTypes.PavilionPrice
                            ? $"{product.Product?.DsErpCodeGtin} - {product.Product?.DsProduct}"
                            : product.Product?.DsProduct,
                            SelectedIdAepDistributionType = null,
                            ShowQuestionMark = false,
                            IdCategory3 = product.Product?.IdCategory3,
                            IdCategory7 = product.Product?.IdCategory7,
                            IdBusinessCategory1 = product.Product?.IdBusinessCategory1,
                            IdBusinessCategory2 = product.Product?.IdBusinessCategory2
                        };
                        if (resultAepDetails != null)
                        {
                            // Saved answers are matched on both the AEP id and the product id.
                            var resultAepItems = resultAepDetails.Where(x => x.IdAep.Equals(product.IdAep) && x.IdProduct.Equals(product.IdProduct)).ToList();
                            if (resultAepItems.Any())
                            {
                                itemModel.SavedItems = resultAepItems;
                                // The quantity answer fills Quantity and the distribution type
                                // answer fills the spinner selection; any other saved answers are
                                // kept only in SavedItems.
                                foreach (var item in itemModel.SavedItems)
                                {
                                    if (item.IdQuestion == QuestionTypes.FirstOrDefault(x => x.QuestionSubTypeEnum == QuestionSubTypes.Quantity).IdQuestion)
                                    {
                                        itemModel.Quantity = item.MtAnswer;
                                    }
                                    else if (item.IdQuestion == QuestionTypes.FirstOrDefault(x => x.QuestionSubTypeEnum == QuestionSubTypes.DistributionType).IdQuestion)
                                    {
                                        itemModel.SelectedIdAepDistributionType = item.IdAnswer;
                                    }
                                }
                            }
                        }
                        // The product row goes in before its promo rows; OnBindViewHolder and the
                        // distribution handler rely on promo rows directly following their
                        // product.
                        items.Add(itemModel);

                        // Each promo AEP that offers this product becomes one row under it.
                        var promoAeps = promoAepProducts.Where(p => p.IdProduct.Equals(product.IdProduct)).ToList();
                        foreach (var promoProduct in promoAeps)
                        {
                            // Starts with promo price checked and out of communication cleared,
                            // until a saved answer says otherwise.
                            var itemDetailModel = new AepTradeItemsListItemDetail()
                            {
                                ItemId = virtualId,
                                IdAep = promoProduct.IdAep,
                                IdAepType = customerAeps[promoProduct.IdAep].IdAepType,
                                IdProduct = promoProduct.IdProduct,
                                PromoAepName = customerAeps[promoProduct.IdAep].DsAep,
                                PromoPrice = true,
                                OutOfCommunication = false
                            };
                            if (resultAepDetails != null)
                            {
                                var resultAepItems = resultAepDetails.Where(x => x.IdAep.Equals(promoProduct.IdAep) && x.IdProduct.Equals(promoProduct.IdProduct)).ToList();
                                if (resultAepItems.Any())
                                {
                                    itemDetailModel.SavedItems = resultAepItems;
                                    foreach (var item in itemDetailModel.SavedItems)
                                    {
                                        if (item.IdQuestion == QuestionTypes.FirstOrDefault(
                                            x => x.QuestionSubTypeEnum == QuestionSubTypes.OutOfCommunication).IdQuestion)
                                        {
                                            itemDetailModel.OutOfCommunication = item.FlAnswer;
                                        }
                                        else if (item.IdQuestion == QuestionTypes.FirstOrDefault(
                                            x => x.QuestionSubTypeEnum == QuestionSubTypes.PromoPrice).IdQuestion)
                                        {
                                            itemDetailModel.PromoPrice = item.FlAnswer;
                                        }
                                    }
                                }
                            }
                            // With no distribution type, or with type 1 or 2, promo price is
                            // enabled and out of communication is enabled only while promo price
                            // is unchecked. Type 3 enables only out of communication, and any
                            // other type disables both.
                            var idAepDistributionType = itemModel.SelectedIdAepDistributionType;
                            if (!idAepDistributionType.HasValue ||
                                (idAepDistributionType == 1 || idAepDistributionType == 2))
                            {
                                itemDetailModel.PromoPriceEnabled = true;
                                itemDetailModel.OutOfCommunicationEnabled = !itemDetailModel.PromoPrice.GetValueOrDefault();
                            }
                            else if (idAepDistributionType == 3)
                            {
                                itemDetailModel.PromoPriceEnabled = false;
                                itemDetailModel.OutOfCommunicationEnabled = true;
                            }
                            else
                            {
                                itemDetailModel.PromoPriceEnabled = false;
                                itemDetailModel.OutOfCommunicationEnabled = false;
                            }
                            items.Add(itemDetailModel);
                        }

                        itemModel.ShowFocusFlag = product.AssortmentListTypeEnum == AssortmentListTypes.Trebuie;

                        // The star shows when at least one promo row was added for the product.
                        itemModel.ShowPromoStar = promoAeps.Any();

                        // For products without trade-item based questions, the mark also needs the
                        // focus flag; in both cases the product's AEP must have survey questions.
                        if (!product.FlTradeItemBasedQuestion)
                        {
                            itemModel.ShowQuestionMark = itemModel.ShowFocusFlag && surveyQuestions.Where(x => x.IdAep == product.IdAep).Any();
                        }
                        else
                        {
                            itemModel.ShowQuestionMark = surveyQuestions.Where(x => x.IdAep == product.IdAep).Any();
                        }

                        // Counted up only after the promo rows have taken the current value.
                        virtualId++;
                    }
                }
            };

            // The rows are cleared only after Products was rebuilt, so Products can list
            // promo-only products even when the list ends up empty.
            this.items.Clear();
            if (!aepsProducts.Any())
            {
                if (notifyDataSetChanged)
                    this.NotifyDataSetChanged();
                return;
            }

            // Products are grouped by IdCategory3, and the groups are ordered by the brand
            // category name of their first product; products with no IdCategory3 are left for the
            // "other" block.
            foreach (var categoryProducts in aepsProducts.Where(p => p.Product.IdCategory3.HasValue)
                .GroupBy(p => p.Product.IdCategory3.GetValueOrDefault()).ToDictionary(g => g.Key, g => g.ToList())
                .OrderBy(f => f.Value.First().Product.ProductBrand.DsCategory))
            {
                var headerModel = new AepTradeItemsListHeader();
                var category = categoryProducts.Value.First().Product.ProductBrand;
                // The header id comes from the brand category, and each product row copies it into
                // HeaderId, which FilterAdapter uses to decide header visibility.
                headerModel.Id = category.IdCategory;
                headerModel.Title = category.DsCategory;
                items.Add(headerModel);
                ProcessAepItems(categoryProducts.Value, headerModel);
            }

            var itemsWithoutCategory = aepsProducts.Where(p => !p.Product.IdCategory3.HasValue).ToList();
            if (itemsWithoutCategory.Any())
            {
                var headerModel = new AepTradeItemsListHeader();
                // -1 marks the header for products without a category.
                headerModel.Id = -1;
                headerModel.Title = context.GetString(Resource.String.common_other).ToUpper();
                items.Add(headerModel);
                ProcessAepItems(itemsWithoutCategory, headerModel);
            }

            if (notifyDataSetChanged)
                this.NotifyDataSetChanged();
        }

        /// <summary>
        /// Works in steps over the full list. It hides every product and promo row, shows the promo
        /// rows that pass the promo price and out-of-communication checks, and shows the products
        /// that pass every active criterion. When either of those two checks is on, it hides again
        /// any product with a hidden promo row. It then hides the promo rows of hidden products and
        /// shows a header only when one of its products is visible; headers need no reset, since
        /// that last step sets every one of them.
        /// </summary>
        public void FilterAdapter(long? idBusinessCategory1, long? idBusinessCategory2, long? idCategory3, long? idCategory7,
            long? idAepDistributionType, bool focus, bool promoPrice, bool allQuantity, bool promo, bool ooc,
            bool notifyDataSetChanged = true)
        {
            (items.Where(x => x.GetType() == 1 || x.GetType() == 5).ToList()).ForEach(y => y.IsVisible = false);

            // A deferred query over the in-memory rows; each use reads the row properties as they
            // are at that moment.
            var detailsQuery = items.Where(x => x.GetType() == 5).Select(x => (AepTradeItemsListItemDetail)x).AsQueryable();
            // promoPrice keeps the promo rows whose promo price is not checked, and ooc keeps the
            // rows marked out of communication.
            if (promoPrice)
                detailsQuery = detailsQuery.Where(x => !x.PromoPrice.GetValueOrDefault());
            if (ooc)
                detailsQuery = detailsQuery.Where(x => x.OutOfCommunication.GetValueOrDefault());

            detailsQuery.ToList().ForEach(y => y.IsVisible = true);

            // An inactive criterion passes every product. Equals on nullable ids is value
            // equality, so an idCategory3 of 5 keeps only products whose IdCategory3 is 5 and
            // drops those with none.
            items.Where(x => x.GetType() == 1).Select(x => (AepTradeItemsListItem)x).Where(x =>
                (focus ? x.ShowFocusFlag : true) &&
                (allQuantity ? x.Quantity != null : true) &&
                (promo ? x.ShowPromoStar : true) &&
                (ooc || promoPrice ? detailsQuery.Any(dq => dq.ItemId == x.Id) : true) &&
                (idAepDistributionType.HasValue ? x.SelectedIdAepDistributionType.Equals(idAepDistributionType) : true) &&
                (idCategory3.HasValue ? x.IdCategory3.Equals(idCategory3) : true) &&
                (idCategory7.HasValue ? x.IdCategory7.Equals(idCategory7) : true) &&
                (idBusinessCategory1.HasValue ? x.IdBusinessCategory1.Equals(idBusinessCategory1) : true) &&
                (idBusinessCategory2.HasValue ? x.IdBusinessCategory2.Equals(idBusinessCategory2) : true))
                .ToList().ForEach(y => y.IsVisible = true);

            // A product stays only if all of its promo rows passed. For example, with promoPrice
            // on, a product with one promo row checked and one unchecked is hidden together with
            // both rows.
            if (promoPrice || ooc)
            {
                var detailItemIds = items.Where(x => x.GetType() == 5).Select(x => (AepTradeItemsListItemDetail)x)
                .GroupBy(y => y.ItemId).Select(g => new { ItemId = g.Key, InvisibleCount = g.Count(p => !p.IsVisible) })
                .Where(item => item.InvisibleCount > 0).Select(t => t.ItemId).ToList();

                items.Where(x => x.GetType() == 1).Select(x => (AepTradeItemsListItem)x).Where(y => detailItemIds.Contains(y.Id))
                    .ToList().ForEach(item => item.IsVisible = false);
            }

            // The promo rows of a hidden product are hidden so that none shows without its
            // product.
            items.Where(x => x.GetType() == 1 && !x.IsVisible).Select(x => (AepTradeItemsListItem)x).ToList()
                .ForEach(item =>
                {
                    items.Where(x => x.GetType() == 5).Select(x => (AepTradeItemsListItemDetail)x)
                        .Where(y => y.ItemId == item.Id).ToList().ForEach(p => p.IsVisible = false);
                });
                
            items.Where(x => x.GetType() == 0).Select(x => (AepTradeItemsListHeader)x).ToList()
                .ForEach(header => {
                    header.IsVisible = items.Where(x => x.GetType() == 1).Select(y => (AepTradeItemsListItem)y)
                    .Where(p => p.HeaderId == header.Id && p.IsVisible).Count() > 0;
                });

            if (notifyDataSetChanged)
                this.NotifyDataSetChanged();
        }

        /// <summary>
        /// position indexes the visible rows; -1 means the holder has no current position.
        /// </summary>
        private void ViewHolder_CheckBoxPromoPriceChecked(int position, bool? isChecked)
        {
            if (position < 0)
                return;

            IsDirty = true;

            var item = items.Where(x => x.IsVisible).ToList()[position] as AepTradeItemsListItemDetail;

            item.PromoPrice = isChecked;
            var promoAnswer = item.SavedItems.FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(
                q => q.QuestionSubTypeEnum == SUR.QuestionSubTypes.PromoPrice).IdQuestion);
            // The saved answer is updated only when the results loaded by UpdateAdapter already
            // held one; no new answer is created here.
            if (promoAnswer != null)
            {
                promoAnswer.FlAnswer = item.PromoPrice;
            }
            // Checking promo price disables and clears out of communication; unchecking enables it
            // but leaves it cleared.
            if (item.PromoPrice == true)
            {
                item.OutOfCommunicationEnabled = false;
                item.OutOfCommunication = false;
            }
            else
            {
                item.OutOfCommunicationEnabled = true;
                item.OutOfCommunication = false;
            }
            var oocAnswer = item.SavedItems.FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(
                q => q.QuestionSubTypeEnum == SUR.QuestionSubTypes.OutOfCommunication).IdQuestion);
            if (oocAnswer != null)
            {
                oocAnswer.FlAnswer = item.OutOfCommunication;
            }

            // Rebinding the row shows the new enabled state and recomputes the highlight.
            NotifyItemChanged(position);
        }

        private void ViewHolder_CheckBoxOutOfCommunicationChecked(int position, bool? isChecked)
        {
            if (position < 0)
                return;

            IsDirty = true;

            var item = items.Where(x => x.IsVisible).ToList()[position] as AepTradeItemsListItemDetail;

            item.OutOfCommunication = isChecked;
            var oocAnswer = item.SavedItems.FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(
                q => q.QuestionSubTypeEnum == SUR.QuestionSubTypes.OutOfCommunication).IdQuestion);
            if (oocAnswer != null)
            {
                oocAnswer.FlAnswer = item.OutOfCommunication;
            }

            NotifyItemChanged(position);
        }

        /// <summary>
        /// Called when the quantity box loses focus, with the box's raw text.
        /// </summary>
        private void ViewHolder_QuantityChanged(int position, string newValue)
        {
            if (position < 0)
                return;

            IsDirty = true;

            var item = items.Where(x => x.IsVisible).ToList()[position] as AepTradeItemsListItem;
            if (!string.IsNullOrWhiteSpace(newValue))
            {
                // A typed '.' is turned into ',' before parsing with the application number
                // formatter, the reverse of the swap made when binding; blank text clears the
                // quantity.
                item.Quantity = newValue.Replace(".", ",").ToDecimal(
                    ZenviRo.Droid.ControlLibrary.ControlUtils.ApplicationDefaultNumberFormatter);
            }
            else
            {
                item.Quantity = null;
            }
            var quantityAnswer = item.SavedItems.FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(
                q => q.QuestionSubTypeEnum == SUR.QuestionSubTypes.Quantity).IdQuestion);
            // No redraw follows, since the box already shows what was typed.
            if (quantityAnswer != null)
            {
                quantityAnswer.MtAnswer = item.Quantity;
            }
        }

        private void ViewHolder_AepDistributionTypeSelected(int position, AepDistributionType selectedItem)
        {
            if (position < 0)
                return;

            IsDirty = true;

            var visibleItems = items.Where(x => x.IsVisible).ToList();
            var item = visibleItems[position] as AepTradeItemsListItem;
            // A null selection stores null.
            item.SelectedIdAepDistributionType = selectedItem?.IdAepDistributionType.GetValueOrDefault();
            var typeAnswer = item.SavedItems.FirstOrDefault(x => x.IdQuestion == QuestionTypes.FirstOrDefault(
                q => q.QuestionSubTypeEnum == SUR.QuestionSubTypes.DistributionType).IdQuestion);
            if (typeAnswer != null)
            {
                typeAnswer.IdAnswer = item.SelectedIdAepDistributionType;
            }

            // The visible promo rows of this product; with none there is nothing more to change.
            var nextItems = visibleItems.Where(x => x.GetType() == 5).Select(y => (AepTradeItemsListItemDetail)y)
                .Where(p => p.ItemId == item.Id).ToList();

            if (!nextItems.Any())
                return;

            // None or no selection, and Active, check and enable promo price and clear and disable
            // out of communication. Passive clears and disables promo price and enables out of
            // communication, left unchecked. Any other type clears and disables both.
            bool promoPrice = false, ooc = false, promoPriceEnabled = false, oocEnabled = false;
            if (selectedItem == null || selectedItem.AepDistributionTypeEnum == AepDistributionTypes.None)
            {
                promoPrice = true;
                promoPriceEnabled = true;
                ooc = false;
                oocEnabled = false;
            }
            else if (selectedItem.AepDistributionTypeEnum == AepDistributionTypes.Active)
            {
                promoPrice = true;
                promoPriceEnabled = true;
                oocEnabled = false;
                ooc = false;
            }
            else if (selectedItem.AepDistributionTypeEnum == AepDistributionTypes.Passive)
            {
                promoPrice = false;
                promoPriceEnabled = false;
                oocEnabled = true;
                ooc = false;
            }
            else
            {
                promoPrice = false;
                promoPriceEnabled = false;
                oocEnabled = false;
                ooc = false;
            }
            // Every promo row of the product is overwritten, which discards earlier check states,
            // and any saved answers are updated to match.
            nextItems.ForEach(promoItem =>
            {
                promoItem.PromoPriceEnabled = promoPriceEnabled;
                promoItem.OutOfCommunicationEnabled = oocEnabled;
                promoItem.PromoPrice = promoPrice;
                promoItem.OutOfCommunication = ooc;
                var promoAnswer = promoItem.SavedItems.FirstOrDefault(
                    x => x.IdQuestion == QuestionTypes.FirstOrDefault(q => q.QuestionSubTypeEnum == 
                    SUR.QuestionSubTypes.PromoPrice).IdQuestion);
                if (promoAnswer != null)
                {
                    promoAnswer.FlAnswer = promoPrice;
                }
                var oocAnswer = promoItem.SavedItems.FirstOrDefault(
                    x => x.IdQuestion == QuestionTypes.FirstOrDefault(q => q.QuestionSubTypeEnum == 
                    SUR.QuestionSubTypes.OutOfCommunication).IdQuestion);
                if (oocAnswer != null)
                {
                    oocAnswer.FlAnswer = ooc;
                }
            });
            // Promo rows directly follow their product in visible order, so refreshing from
            // position + 1 covers exactly those rows.
            NotifyItemRangeChanged(position + 1, nextItems.Count);
        }

        /// <summary>
        /// e is the visible position of the tapped product row.
        /// </summary>
        private void ViewHolder_QuestionClick(object sender, int e)
        {
            IsDirty = true;

            var visibleItems = items.Where(x => x.IsVisible).ToList();
            var item = visibleItems[e] as AepTradeItemsListItem;

            // For example, a product on AEP 10 with promo rows on AEPs 12, 12 and 10 yields the
            // list 10, 12; duplicates and the product's own AEP are dropped.
            var idAepsRelated = visibleItems.Where(x => x.GetType() == 5).Select(y => (AepTradeItemsListItemDetail)y)
                .Where(lid => lid.ItemId == item.Id && !(lid.IdAep.Equals(item.IdAep)))
                .Select(lid => lid.IdAep).GroupBy(g => g).Select(g => g.First().GetValueOrDefault());
            List<long> list = new List<long>() { item.IdAep.GetValueOrDefault() };
            if (idAepsRelated.Any())
            {
                list.AddRange(idAepsRelated);
            }
            QuestionClickNew?.Invoke(item.IdProduct, list);
        }

        internal class AepTradeListHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewTradeItemListHeader { get; set; }

            public AepTradeListHeaderViewHolder(View itemView)
                : base(itemView)
            {
                this.TextViewTradeItemListHeader = itemView.FindViewById<TextView>(Resource.Id.TextViewTradeItemListHeader);
            }
        }

        /// <summary>
        /// Holder for product rows; it raises its own events with its adapter position, and the
        /// adapter subscribes to them on each bind.
        /// </summary>
        internal class AepTradeListItemViewHolder : RecyclerView.ViewHolder
        {
            public delegate void SpinnerSelectionHander(int position, AepDistributionType selectedItem);
            public delegate void TextEditHandler(int position, string newValue);

            public event EventHandler<int> QuestionClick;
            public event SpinnerSelectionHander AepDistributionTypeSelected;
            public event TextEditHandler QuantityChanged;

            public LinearLayout LinearLayoutTradeItem { get; set; }
            public TextView TextViewTradeItemName { get; set; }
            public ImageView ImageViewTradeItemFocus { get; set; }
            public ImageView ImageViewTradeItemPromo { get; set; }
            public EditText EditTextTradeItemQuantity { get; set; }
            public TELREVIOSpinner TELREVIOSpinnerTradeItemDistributed { get; set; }
            public TextView TextViewTradeItemQuestion { get; set; }
            public RelativeLayout RelativeLayoutTradeItemDistributed { get; set; }

            public AepTradeListItemViewHolder(View itemView)
                : base(itemView)
            {
                this.LinearLayoutTradeItem = itemView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutTradeItem);
                this.TextViewTradeItemName = itemView.FindViewById<TextView>(Resource.Id.TextViewTradeItemName);
                this.ImageViewTradeItemFocus = itemView.FindViewById<ImageView>(Resource.Id.ImageViewTradeItemFocus);
                this.ImageViewTradeItemPromo = itemView.FindViewById<ImageView>(Resource.Id.ImageViewTradeItemPromo);
                this.EditTextTradeItemQuantity = itemView.FindViewById<EditText>(Resource.Id.EditTextTradeItemQuantity);
                this.TELREVIOSpinnerTradeItemDistributed = itemView.FindViewById<TELREVIOSpinner>(Resource.Id.TELREVIOSpinnerTradeItemDistributed);
                this.TextViewTradeItemQuestion = itemView.FindViewById<TextView>(Resource.Id.TextViewTradeItemQuestion);
                this.RelativeLayoutTradeItemDistributed = itemView.FindViewById<RelativeLayout>(Resource.Id.RelativeLayoutTradeItemDistributed);

                // Limits the quantity to 6 digits before the decimal point and 3 after it.
                this.EditTextTradeItemQuantity.SetFilters(new IInputFilter[] 
                { new DecimalDigitsInputFilter(6, 3) });
                this.TELREVIOSpinnerTradeItemDistributed.ItemSelectedNew += (a, b) =>
                {
                    // Reports the position and the spinner's current item whenever the selection
                    // event fires.
                    AepDistributionTypeSelected?.Invoke(AdapterPosition, TELREVIOSpinnerTradeItemDistributed.SelectedItem<AepDistributionType>());
                };
                this.TextViewTradeItemQuestion.Click += (s, e) =>
                {
                    QuestionClick?.Invoke(s, AdapterPosition);
                };
                // The quantity is reported only when the box loses focus, not on each keystroke.
                this.EditTextTradeItemQuantity.FocusChange += (s, e) =>
                {
                    if (!e.HasFocus)
                        QuantityChanged?.Invoke(AdapterPosition, this.EditTextTradeItemQuantity.Text);
                };
                // The editor action only hides the keyboard; it does not report the value.
                this.EditTextTradeItemQuantity.EditorAction += (s, e) =>
                {
                    EditTextTradeItemQuantity.HideKeyboard();
                };
            }
        }

        /// <summary>
        /// Holder for promo rows; it raises check events with its adapter position.
        /// </summary>
        internal class AepTradeListItemDetailViewHolder : RecyclerView.ViewHolder
        {
            public delegate void CheckHandler(int position, bool? isChecked);

            public event CheckHandler CheckBoxPromoPriceChecked;
            public event CheckHandler CheckBoxOutOfCommunicationChecked;

            public LinearLayout LinearLayoutTradeItemAepListContainer { get; set; }
            public LinearLayout LinearLayoutTradeItemAepContainer { get; set; }
            public TextView TextViewPromoAepName { get; set; }
            public CheckBox CheckBoxPromoPrice { get; set; }
            public CheckBox CheckBoxOutOfCommunication { get; set; }

            public AepTradeListItemDetailViewHolder(View itemView)
                : base(itemView)
            {
                this.LinearLayoutTradeItemAepListContainer = itemView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutTradeItemAepListContainer);
                this.LinearLayoutTradeItemAepContainer = itemView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutTradeItemAepContainer);
                this.TextViewPromoAepName = itemView.FindViewById<TextView>(Resource.Id.TextViewAepTradeItemPromoName);
                this.CheckBoxPromoPrice = itemView.FindViewById<CheckBox>(Resource.Id.CheckBoxPromoPrice);
                this.CheckBoxOutOfCommunication = itemView.FindViewById<CheckBox>(Resource.Id.CheckBoxOutOfCommunication);

                // Fires on any change to Checked, including changes made in code, which is why
                // OnBindViewHolder detaches its handlers first.
                this.CheckBoxPromoPrice.CheckedChange += (sender, e) =>
                {
                    CheckBoxPromoPriceChecked?.Invoke(AdapterPosition, e.IsChecked);
                };
                this.CheckBoxOutOfCommunication.CheckedChange += (sender, e) =>
                {
                    CheckBoxOutOfCommunicationChecked?.Invoke(AdapterPosition, e.IsChecked);
                };
            }

            /// <summary>
            /// Highlighted rows get the highlighted background and white check boxes; other rows
            /// get the plain background and boxes tinted with the fixed ARGB colour.
            /// </summary>
            public void SetColorState(bool higlight)
            {
                var greyColor = Android.Graphics.Color.Argb(255, 4, 142, 200);

                ColorStateList checkBoxStateGrey = ColorStateList.ValueOf(greyColor);
                ColorStateList checkBoxStateWhite = ColorStateList.ValueOf(Color.White);

                if (higlight)
                {
                    LinearLayoutTradeItemAepContainer.SetBackgroundResource(Resource.Drawable.rectangle_for_item_promoaep_noborder_higlighted);
                    CompoundButtonCompat.SetButtonTintList(CheckBoxPromoPrice, checkBoxStateWhite);
                    CompoundButtonCompat.SetButtonTintList(CheckBoxOutOfCommunication, checkBoxStateWhite);
                }
                else
                {
                    LinearLayoutTradeItemAepContainer.SetBackgroundResource(Resource.Drawable.rectangle_for_item_promoaep_noborder);
                    CompoundButtonCompat.SetButtonTintList(CheckBoxPromoPrice, checkBoxStateGrey);
                    CompoundButtonCompat.SetButtonTintList(CheckBoxOutOfCommunication, checkBoxStateGrey);
                }
            }
        }
    }
}
