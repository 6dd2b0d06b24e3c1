/*
 * Shows a transaction's attributes as a RecyclerView list split into two titled groups.
 * UpdateAdapter flattens the attribute lists into a single row list, pairs each attribute with its
 * stored answer by IdAttribute, and numbers the rows in order. GetItemViewType passes each row's
 * DataType as the view type. OnCreateViewHolder maps that type to a layout and holder class, and
 * OnBindViewHolder hands the row to the holder. The date and dropdown holders write the user's
 * choice back into the shared VdocAttributeItem, creating a TransactionAttribute if the row has
 * none, so the TransactionAttributes property later returns answers entered in the list.
 */
using Android.Support.V7.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using static System.String;
using Android.Views;
using Android.Text;

namespace ZenviRo.Droid.UI.Vdoc
{
    public partial class VdocAttributeAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Flat row list in display order: each VdocAttributeGroupItem header is followed by its
        /// VdocAttributeItem rows. Indexes here are the RecyclerView positions, and UpdateAdapter
        /// rebuilds the whole list.
        /// </summary>
        private List<VdocAttributeBaseItem> items;

        public List<VDO.TransactionAttribute> TransactionAttributes
        {
            get
            {
                // Non-header rows are cast to VdocAttributeItem, so every row whose DataType is
                // not Header must be of that class. Rows without an answer are dropped. Holders
                // create and edit these answer objects in place, so the result includes edits made
                // in the list.
                return items?.Where(x => x.DataType != VDO.DataTypes.Header).Select(y => (VdocAttributeItem)y).Select(p => p.TransactionAttribute).Where(g => g != null).ToList() ?? new List<VDO.TransactionAttribute>();
            }
        }
        public List<VDO.Attribute> Attributes
        {
            get
            {
                // Returns the attribute definitions of the data rows in display order, with
                // dealer-group rows before device-group rows. It gives an empty list when items is
                // null.
                return items?.Where(x => x.DataType != VDO.DataTypes.Header).Select(y => (VdocAttributeItem)y).Where(g => g != null).Select(p => p.Attribute).ToList() ?? new List<VDO.Attribute>();
            }
        }

        public VdocAttributeAdapter()
        {
            // Starts empty, so ItemCount is zero until UpdateAdapter fills the list.
            items = new List<VdocAttributeBaseItem>();
        }

        public VdocAttributeAdapter(List<VDO.Attribute> attributes, List<VDO.TransactionAttribute> transactionAttributes, long? idTransaction = null) : this()
        {
            // Passes false for notifyDataSetChanged because the adapter is still being built and
            // nothing is displaying it yet.
            UpdateAdapter(attributes, transactionAttributes, idTransaction, false);
        }

        public override int ItemCount => items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Assumes the holder matches the row, because OnCreateViewHolder picked the holder
            // from this same DataType through GetItemViewType.
            var item = items[position];
            switch (item.DataType)
            {
                case VDO.DataTypes.Header:
                    var headerViewHolder = holder as VdocAttributeGroupHeaderViewHolder;
                    var headerItem = item as VdocAttributeGroupItem;
                    // Header holders only show the group title.
                    headerViewHolder.TextViewQuestionGroup.Text = headerItem.Title;
                    break;
                case VDO.DataTypes.PlainText:
                case VDO.DataTypes.MultilineText:
                case VDO.DataTypes.Number:
                case VDO.DataTypes.Date:
                case VDO.DataTypes.Pricing:
                    var itemViewHolder = holder as IVdocAttributeItemViewHolder;
                    var attributeItem = item as VdocAttributeItem;
                    // The data-row holders differ in layout, so binding goes through the shared
                    // interface and each holder fills its own controls.
                    itemViewHolder.SetAttribute(attributeItem);
                    break;
                // Any other DataType is left unbound.
                default:

                    break;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The view type is the DataTypes enum value given by GetItemViewType. Number rows use
            // the dropdown layout. PlainText, MultilineText and Pricing all use GenericViewHolder
            // but with different layouts. Any unlisted type returns null.
            switch ((VDO.DataTypes)viewType)
            {
                case VDO.DataTypes.Header:
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.VDOCAttributeGroup, parent, false);
                    return new VdocAttributeGroupHeaderViewHolder(itemView);
                case VDO.DataTypes.PlainText:
                    var itemGenericView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.VDOCAttributeItemGeneric, parent, false);
                    return new GenericViewHolder(itemGenericView);
                case VDO.DataTypes.MultilineText:
                    var itemGenericViewMultiline = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.VDOCAttributeItemGenericMultiline, parent, false);
                    return new GenericViewHolder(itemGenericViewMultiline);
                case VDO.DataTypes.Number:
                    var itemDropdownView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.VDOCAttributeItemDropdown, parent, false);
                    return new DropdownViewHolder(itemDropdownView);
                case VDO.DataTypes.Date:
                    var itemDateView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.VDOCAttributeItemDate, parent, false);
                    return new DateSelectViewHolder(itemDateView);
                case VDO.DataTypes.Pricing:
                    var itemDecimalView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.VDOCAttributeItemEditDecimal, parent, false);
                    return new GenericViewHolder(itemDecimalView);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Using the enum's integer as the view type gives each DataType its own pool of recycled
        /// holders, so a holder is only reused for rows of the same type.
        /// </summary>
        public override int GetItemViewType(int position) => (int)items[position].DataType;

        /// <summary>
        /// Clears and rebuilds the rows, then optionally redraws. Attributes with a null IdDealer
        /// go under the VDOCGroupDealerName title and the rest go under VDOCGroupDeviceName.
        /// Example: A (IdDealer null), B (IdDealer 5), C (IdDealer null) gives header, A order 1, C
        /// order 2, header, B order 3. Headers take no number, and numbering continues across the
        /// groups.
        /// </summary>
        public void UpdateAdapter(List<VDO.Attribute> attributes, List<VDO.TransactionAttribute> transactionAttributes, long? idTransaction = null, bool notifyDataSetChanged = true)
        {
            items.Clear();

            // attributes is used directly, so it must not be null. Each group keeps the order of
            // the input list.
            var dealerAttributes = attributes.Where(x => x.IdDealer == null)?.ToList();
            var deviceAttributes = attributes.Where(x => x.IdDealer != null)?.ToList();
            var order = 1;
            // The lambda captures order, so numbering carries over from the first call to the
            // second. transactionAttributes must not be null. An attribute with no matching answer
            // gets a null TransactionAttribute, which the date and dropdown holders create on
            // first input.
            Action<List<VDO.Attribute>> addAttribtues = (selectedAttributes) =>
            {
                foreach (var item in selectedAttributes)
                {
                    items.Add(new VdocAttributeItem
                    {
                        Attribute = item,
                        DataType = item.DataType.DataTypeEnum,
                        IdTransaction = idTransaction,
                        Order = order++,
                        TransactionAttribute = transactionAttributes.FirstOrDefault(x => x.IdAttribute == item.IdAttribute)
                    });
                }
            };

            // A group header is added only when that group has at least one attribute, so no empty
            // heading appears.
            if (dealerAttributes?.Any() == true)
            {
                var dealerGroup = new VdocAttributeGroupItem { Title = Global.Context.GetString(Resource.String.VDOCGroupDealerName), DataType = VDO.DataTypes.Header };
                items.Add(dealerGroup);
                addAttribtues(dealerAttributes);
            }

            if (deviceAttributes?.Any() == true)
            {
                var deviceGroup = new VdocAttributeGroupItem { Title = Global.Context.GetString(Resource.String.VDOCGroupDeviceName), DataType = VDO.DataTypes.Header };
                items.Add(deviceGroup);
                addAttribtues(deviceAttributes);
            }

            // The constructor passes false. Other callers get a full redraw by default.
            if (notifyDataSetChanged)
            {
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Common contract for data-row holders, letting OnBindViewHolder bind any of them through
        /// SetAttribute without knowing the concrete class.
        /// </summary>
        internal interface IVdocAttributeItemViewHolder
        {
            TextView TextViewAttribute { get; set; }
            TextView TextViewOrder { get; set; }
            ImageView ImageViewWarningIcon { get; set; }
            TextView TextViewCRAnswer { get; set; }
            TextView TextViewTarget { get; set; }
            TextView TextViewProduct { get; set; }

            void SetAttribute(VdocAttributeItem attributeItemExternal);
        }

        internal class VdocAttributeGroupHeaderViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Title view for a group header row, looked up once when the holder is created.
            /// </summary>
            public TextView TextViewQuestionGroup { get; set; }

            public VdocAttributeGroupHeaderViewHolder(View itemView) : base(itemView)
            {
                TextViewQuestionGroup = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestionGroup);
            }
        }

        internal partial class GenericViewHolder : RecyclerView.ViewHolder, IVdocAttributeItemViewHolder
        {
            /// <summary>
            /// The row most recently bound to this holder. It is replaced on every bind because
            /// RecyclerView reuses holders for other positions.
            /// </summary>
            private VdocAttributeItem attributeItem;
            public EditText EditTextAnswer { get; set; }
            public TextView TextViewAttribute { get; set; }
            public TextView TextViewOrder { get; set; }
            public ImageView ImageViewWarningIcon { get; set; }
            public TextView TextViewCRAnswer { get; set; }
            public TextView TextViewTarget { get; set; }
            public TextView TextViewProduct { get; set; }

            public GenericViewHolder(View itemView) : base(itemView)
            {
                TextViewAttribute = itemView.FindViewById<TextView>(Resource.Id.TextViewAttribute);
                EditTextAnswer = itemView.FindViewById<EditText>(Resource.Id.EditTextAnswer);
                TextViewOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewOrder);
                ImageViewWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewWarningIcon);
                TextViewCRAnswer = itemView.FindViewById<TextView>(Resource.Id.TextViewCRAnswer);
                TextViewTarget = itemView.FindViewById<TextView>(Resource.Id.TextViewTarget);
                TextViewProduct = itemView.FindViewById<TextView>(Resource.Id.TextViewProduct);
            }

            /// <summary>
            /// Fills the label, order number and mandatory icon, then shows the stored answer. Both
            /// EditText handlers are removed before the changes and added back at the end, so a
            /// reused holder keeps exactly one subscription of each.
            /// </summary>
            public void SetAttribute(VdocAttributeItem attributeItemExternal)
            {
                attributeItem = attributeItemExternal;
                TextViewAttribute.Text = attributeItem.Attribute.DsAttribute;
                TextViewOrder.Text = attributeItem.Order.ToString();
                // The warning icon is Invisible rather than Gone, so optional rows keep the same
                // spacing as mandatory ones. A null FlMandatory counts as not mandatory.
                ImageViewWarningIcon.Visibility = attributeItem.Attribute.FlMandatory.GetValueOrDefault() ? ViewStates.Visible : ViewStates.Invisible;
                // This holder never shows the CR answer, target or product fields.
                TextViewCRAnswer.Visibility = TextViewTarget.Visibility = TextViewProduct.Visibility = ViewStates.Gone;
                EditTextAnswer.FocusChange -= EditTextAnswer_FocusChange;
                EditTextAnswer.EditorAction -= EditTextAnswer_EditorAction;

                //Number column with decimalDigitsAccuracy
                if (attributeItem.DataType == VDO.DataTypes.Pricing)
                {
                    // The filter is set only for Pricing rows. Because view types have separate
                    // holder pools, a holder that gets this filter is only rebound to Pricing
                    // rows.
                    EditTextAnswer.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(10, 2) });
                }

                if (attributeItem.TransactionAttribute != null)
                {
                    if (attributeItem.DataType == VDO.DataTypes.Pricing)
                    {
                        // Pricing answers come from MtAnswer, not DsAnswer. Commas become dots, so
                        // a value formatted as 12,50 shows as 12.50. A null MtAnswer leaves the
                        // field empty.
                        EditTextAnswer.Text = attributeItem.TransactionAttribute.MtAnswer?.ToString()?.Replace(",", ".");
                    }
                    else
                    {
                        EditTextAnswer.Text = attributeItem.TransactionAttribute.DsAnswer;
                    }
                }
                else
                {
                    // Clears any text left over from the row this holder showed before.
                    EditTextAnswer.Text = "";
                }
                EditTextAnswer.FocusChange += EditTextAnswer_FocusChange;
                EditTextAnswer.EditorAction += EditTextAnswer_EditorAction;
            }

            private void EditTextAnswer_EditorAction(object sender, TextView.EditorActionEventArgs e)
            {
                // Pressing the keyboard action button hides the keyboard.
                EditTextAnswer.HideKeyboard();
            }
        }

        internal class DateSelectViewHolder : RecyclerView.ViewHolder, IVdocAttributeItemViewHolder
        {
            /// <summary>
            /// Shows the day as two digits, the abbreviated month name and the four-digit year.
            /// </summary>
            const string DATE_FORMAT = "dd MMM yyyy";
            private VdocAttributeItem attributeItem;
            /// <summary>
            /// The date last picked in this holder's dialog. It starts null, so the first picker
            /// opens on today's date.
            /// </summary>
            private DateTime? selectedDate = null;
            public TextView TextViewAnswer { get; set; }
            public TextView TextViewAttribute { get; set; }
            public TextView TextViewOrder { get; set; }
            public ImageView ImageViewWarningIcon { get; set; }
            public TextView TextViewCRAnswer { get; set; }
            public TextView TextViewTarget { get; set; }
            public TextView TextViewProduct { get; set; }

            public DateSelectViewHolder(View itemView) : base(itemView)
            {
                TextViewAttribute = itemView.FindViewById<TextView>(Resource.Id.TextViewAttribute);
                TextViewAnswer = itemView.FindViewById<TextView>(Resource.Id.TextViewAnswer);
                TextViewOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewOrder);
                ImageViewWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewWarningIcon);
                TextViewCRAnswer = itemView.FindViewById<TextView>(Resource.Id.TextViewCRAnswer);
                TextViewTarget = itemView.FindViewById<TextView>(Resource.Id.TextViewTarget);
                TextViewProduct = itemView.FindViewById<TextView>(Resource.Id.TextViewProduct);
            }

            public void SetAttribute(VdocAttributeItem attributeItemExternal)
            {
                attributeItem = attributeItemExternal;
                TextViewAttribute.Text = attributeItem.Attribute.DsAttribute;
                TextViewOrder.Text = attributeItem.Order.ToString();
                ImageViewWarningIcon.Visibility = attributeItem.Attribute.FlMandatory.GetValueOrDefault() ? ViewStates.Visible : ViewStates.Invisible;
                if (attributeItem.TransactionAttribute != null)
                {
                    // A missing DtAnswer leaves the field blank.
                    TextViewAnswer.Text = attributeItem.TransactionAttribute.DtAnswer?.ToString(DATE_FORMAT);
                }
                else
                {
                    TextViewAnswer.Text = "";
                }

                // Removing and then adding the handler keeps a single click subscription however
                // often the holder is rebound.
                TextViewAnswer.Click -= TextViewAnswer_Click;
                TextViewAnswer.Click += TextViewAnswer_Click;
            }

            private void TextViewAnswer_Click(object sender, System.EventArgs e)
            {
                // The dialog title comes from the PlanActivityFilterDateOfVisiteName resource. The
                // starting date is the last date picked in this holder, or today if none has been
                // picked.
                var datePickerDialog = new DatePickerDialog(Global.Context.GetString(Resource.String.PlanActivityFilterDateOfVisiteName), this.selectedDate != null ? this.selectedDate.Value : DateTime.Today);
                datePickerDialog.OkClicked += (ss, selectedDate) =>
                {
                    this.selectedDate = selectedDate;
                    TextViewAnswer.Text = this.selectedDate?.ToString(DATE_FORMAT);
                    // Creates the answer on the first pick for a row that had none. It gets a new
                    // GUID key, is marked valid, and is tied to the attribute and transaction, so
                    // the adapter's TransactionAttributes property will include it.
                    if (attributeItem.TransactionAttribute == null)
                    {
                        attributeItem.TransactionAttribute = new VDO.TransactionAttribute
                        {
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            Valid = true,
                            IdAttribute = attributeItem.Attribute.IdAttribute,
                            IdTransaction = attributeItem.IdTransaction
                        };
                    }
                    attributeItem.TransactionAttribute.DtAnswer = this.selectedDate;
                };
                // The cast requires the item view's context to be an AppCompatActivity, which
                // supplies the SupportFragmentManager that hosts the dialog.
                datePickerDialog.Show((ItemView.Context as Android.Support.V7.App.AppCompatActivity).SupportFragmentManager, "DatePickerDialogEnd");
            }
        }

        internal class DropdownViewHolder : RecyclerView.ViewHolder, IVdocAttributeItemViewHolder
        {
            private VdocAttributeItem attributeItem;
            /// <summary>
            /// Built once per holder and refilled on every bind. Options are identified by
            /// IdAttributeValue, with null read as 0, and show DsValue. The dropdown also has a
            /// default-selection prompt string.
            /// </summary>
            GenericSpinnerAdapter<VDO.AttributeValue> AnswerAdapter { get; set; }
            public TELREVIOSpinner SpinnerAnswer { get; set; }
            public TextView TextViewAttribute { get; set; }
            public TextView TextViewOrder { get; set; }
            public ImageView ImageViewWarningIcon { get; set; }
            public TextView TextViewCRAnswer { get; set; }
            public TextView TextViewTarget { get; set; }
            public TextView TextViewProduct { get; set; }


            public DropdownViewHolder(View itemView) : base(itemView)
            {
                TextViewAttribute = itemView.FindViewById<TextView>(Resource.Id.TextViewAttribute);
                SpinnerAnswer = itemView.FindViewById<TELREVIOSpinner>(Resource.Id.SpinnerAnswer);
                TextViewOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewOrder);
                ImageViewWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewWarningIcon);
                TextViewCRAnswer = itemView.FindViewById<TextView>(Resource.Id.TextViewCRAnswer);
                TextViewTarget = itemView.FindViewById<TextView>(Resource.Id.TextViewTarget);
                TextViewProduct = itemView.FindViewById<TextView>(Resource.Id.TextViewProduct);
                // The adapter is created with the context of the attribute label.
                AnswerAdapter = new GenericSpinnerAdapter<VDO.AttributeValue>(TextViewAttribute.Context,
                    r => r.IdAttributeValue.GetValueOrDefault(),
                    r => r.DsValue,
                    TextViewAttribute.Context.GetString(Resource.String.GlobalSpinnerDefaultSelection));
            }

            public void SetAttribute(VdocAttributeItem attributeItemExternal)
            {
                attributeItem = attributeItemExternal;
                TextViewAttribute.Text = attributeItem.Attribute.DsAttribute;
                TextViewOrder.Text = attributeItem.Order.ToString();
                ImageViewWarningIcon.Visibility = attributeItem.Attribute.FlMandatory.GetValueOrDefault() ? ViewStates.Visible : ViewStates.Invisible;

                // The options are replaced with the bound attribute's own values, because this
                // holder may have shown a different attribute before.
                AnswerAdapter.Items.ReplaceAllExistingItems(attributeItem.Attribute.AttributeValues, true);
                SpinnerAnswer.Adapter = AnswerAdapter;
                // The selection handler is detached while the stored selection is applied and
                // reattached at the end, keeping one subscription per holder.
                SpinnerAnswer.ItemSelectedNew -= SpinnerAnswer_ItemSelectedNew;



                if (attributeItem.TransactionAttribute != null)
                {
                    if (attributeItem.TransactionAttribute.IdValue.HasValue)
                    {
                        // Selects the option whose id equals the stored IdValue.
                        SpinnerAnswer.SetSelectedId<VDO.AttributeValue>(attributeItem.TransactionAttribute.IdValue);
                    }
                    else
                    {
                        // A stored answer without a value is shown at position 0.
                        SpinnerAnswer.SetSelectedPosition(0);
                    }
                }
                else
                {
                    // A row with no stored answer is also shown at position 0.
                    SpinnerAnswer.SetSelectedPosition(0);
                }
                SpinnerAnswer.ItemSelectedNew += SpinnerAnswer_ItemSelectedNew;
            }

            /// <summary>
            /// Records the user's choice. A missing answer is first created with a new GUID key and
            /// links to the attribute and transaction. When SelectedItem returns an option, its
            /// IdAttributeValue is stored and the answer is marked valid. When it returns null,
            /// IdValue is cleared and Valid is set to false.
            /// </summary>
            private void SpinnerAnswer_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                if (attributeItem.TransactionAttribute == null)
                {
                    attributeItem.TransactionAttribute = new VDO.TransactionAttribute
                    {
                        DsUniqueKey = Guid.NewGuid().ToString(),
                        Valid = true,
                        IdAttribute = attributeItem.Attribute.IdAttribute,
                        IdTransaction = attributeItem.IdTransaction
                    };
                }
                var selectedItem = SpinnerAnswer.SelectedItem<VDO.AttributeValue>();
                if (selectedItem != null)
                {
                    attributeItem.TransactionAttribute.IdValue = selectedItem.IdAttributeValue;
                    attributeItem.TransactionAttribute.Valid = true;
                }
                else
                {
                    attributeItem.TransactionAttribute.IdValue = null;
                    attributeItem.TransactionAttribute.Valid = false;
                }
            }
        }
    }
}
