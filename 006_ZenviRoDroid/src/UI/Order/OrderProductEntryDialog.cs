/*
 * Shows a dialog fragment where a product's order quantity and stock count are entered with an
 * on-screen keypad, with a unit chosen for each quantity from radio groups. OnCreateView inflates
 * the layout. OnActivityCreated then wires the controls in SetControlsAndEvents and calls StartUp,
 * which builds the unit buttons from the customer's sales units and the product's units;
 * RetrieveEntry then fills the fields from EntryItem. The keypad edits whichever quantity field
 * last took focus, and the dot key is enabled only when that field's input type allows decimals,
 * which follows the selected unit. OK or the Done key copies the fields back into EntryItem,
 * validates them in Check, raises DialogConfirmed and dismisses. StartUp dereferences
 * EntryItem.Product and EntryItem.Customer without checks, so they need to be filled before the
 * dialog's activity is created.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using meltenex.pep.stdlib;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.Support.V4.App;
using Android.Support.V7.App;
using AlertDialog = Android.App.AlertDialog;
using Button = Android.Widget.Button;
using DialogInterface = Android.Content.IDialogInterface;
using PRD;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderProductEntryDialog : BaseDialogFragment
    {
        /// <summary>
        /// Caps keypad input: a character is added only while the text is shorter than this, so the
        /// default allows at most 10 characters. If it is null, both lifted comparisons in
        /// BtnKeypad_Click are false and no character is ever added.
        /// </summary>
        public int? MaxTextLength { get; set; } = 10;
        /// <summary>
        /// Backing field for EntryItem, created on first access.
        /// </summary>
        private OrderProductEntryItem entryItem;
        public object DataTag { get; set; }
        /// <summary>
        /// Used only by Check. When it is above zero, a piece quantity must be a multiple of it:
        /// with 6, a quantity of 14 leaves remainder 2 and is rejected, while 18 passes.
        /// </summary>
        public long? MtPieceDivisor { get; set; }
        /// <summary>
        /// Control references assigned in SetControlsAndEvents. They are null until
        /// OnActivityCreated has run.
        /// </summary>
        private TextView tvTitle { get; set; }
        private LinearLayout llOrderTaking { get; set; }
        private RadioGroup rgOrder { get; set; }
        private EditText edtOrderQuantity { get; set; }
        private TextView tvUnitPrice { get; set; }
        private TextView tvGrossPrice { get; set; }
        private TextView tvStockAmount { get; set; }
        private LinearLayout llStockCounting { get; set; }
        private RadioGroup rgStock { get; set; }
        private EditText edtStockQuantity { get; set; }
        private Button btnCancel { get; set; }
        private Button btnOk { get; set; }
        private Button btnOne { get; set; }
        private Button btnTwo { get; set; }
        private Button btnThree { get; set; }
        private Button btnFour { get; set; }
        private Button btnFive { get; set; }
        private Button btnSix { get; set; }
        private Button btnSeven { get; set; }
        private Button btnEight { get; set; }
        private Button btnNine { get; set; }
        private Button btnZero { get; set; }
        private Button btnDel { get; set; }
        private Button btnDot { get; set; }
        /// <summary>
        /// Fixed en-US culture so '.' is the decimal separator for parsing and formatting whatever
        /// the device locale is. This matches the keypad's dot button.
        /// </summary>
        private readonly CultureInfo DecimalEditTextCultureInfo = CultureInfo.GetCultureInfo("en-US");
        /// <summary>
        /// Never returns null. A blank item is created on first read, and the same instance is
        /// later filled by CompleteEntry and passed to DialogConfirmed.
        /// </summary>
        public OrderProductEntryItem EntryItem
        {
            get
            {
                if (entryItem == null)
                {
                    entryItem = new OrderProductEntryItem();
                }

                return entryItem;
            }
        }

        /// <summary>
        /// Raised only from CompleteEntry after Check passes, carrying the EntryItem instance with
        /// the entered values.
        /// </summary>
        public event EventHandler<OrderProductEntryItem> DialogConfirmed;

        protected virtual void OnDialogConfirmed(OrderProductEntryItem entryItem)
        {
            DialogConfirmed?.Invoke(this, entryItem);
        }
        /// <summary>
        /// Copied to both radio groups' Enabled in SetControlsAndEvents, so it has to be set before
        /// the view is created. Changing it afterwards doesn't update the groups.
        /// </summary>
        public bool AllowChangingUnits { get; set; }
        /// <summary>
        /// Chooses which quantity field gets the first focus. Any value other than OrderTaking
        /// focuses the stock field.
        /// </summary>
        public OrderProductEntryFocusMode FocusMode { get; set; }
        /// <summary>
        /// OrderTaking hides the stock section and StockCounting hides the order section. Any other
        /// value leaves both sections visible.
        /// </summary>
        public OrderProductEntryDialogMode DialogMode { get; set; }
        /// <summary>
        /// The getter reads the checked button's Tag as a long. It returns null when nothing is
        /// checked (-1) or the checked id isn't found in the group.
        /// </summary>
        private long? IdSelectedOrderUnit
        {
            get
            {
                if (rgOrder.CheckedRadioButtonId == -1)
                {
                    return null;
                }
                var unitSelected = rgOrder.FindViewById<RadioButton>(rgOrder.CheckedRadioButtonId);
                if (unitSelected == null)
                {
                    return null;
                }
                return unitSelected.Tag.ToNullable<long>();
            }
            set
            {
                if (value != null)
                {
                    // Looks up the button whose Tag matches the unit id. The buttons are tagged
                    // with the unit id in StartUp.
                    int? rgIndex = rgOrder.FindViewWithTag(value.Value)?.Id;

                    // If the id isn't found and the unit isn't mandatory, the first button is
                    // checked. When a matching button exists, that one is checked. The final
                    // branch also falls back to the first button, and does nothing on an empty
                    // group because GetChildAt(0) then returns null.
                    if (!EntryItem.FlUnitMandatory && (!rgIndex.HasValue && rgOrder.ChildCount > 0))
                    {
                        rgOrder.Check(rgOrder.GetChildAt(0).Id);
                    }
                    else if (rgIndex.HasValue)
                    {
                        rgOrder.Check(rgIndex.GetValueOrDefault());
                    }
                    else
                    {
                        View firstElement = rgOrder.GetChildAt(0);
                        if (firstElement != null)
                        {
                            rgOrder.Check(firstElement.Id);
                        }
                    }


                }
                else
                {
                    // A null value clears the selection. The getter then yields null, so the
                    // decimal rule below is skipped.
                    rgOrder.ClearCheck();
                }

                // Reads the resulting selection back, not the requested value, so the decimal rule
                // follows whichever button actually ended up checked.
                SetEditTextDecimalStatusAccordingToUnit(IdSelectedOrderUnit, edtOrderQuantity);
            }
        }

        /// <summary>
        /// Same lookup and fallback rules as IdSelectedOrderUnit, applied to the stock group and
        /// stock quantity field.
        /// </summary>
        private long? IdSelectedStockUnit
        {
            get
            {
                if (rgStock.CheckedRadioButtonId == -1)
                {
                    return null;
                }

                var unitSelected = rgStock.FindViewById<RadioButton>(rgStock.CheckedRadioButtonId);
                if (unitSelected == null)
                {
                    return null;
                }

                return unitSelected.Tag.ToNullable<long>();
            }
            set
            {
                if (value != null)
                {
                    int? rgIndex = rgStock.FindViewWithTag(value.Value)?.Id;

                    if (!EntryItem.FlUnitMandatory && (!rgIndex.HasValue && rgStock.ChildCount > 0))
                    {
                        rgStock.Check(rgStock.GetChildAt(0).Id);
                    }
                    else if (rgIndex.HasValue)
                    {
                        rgStock.Check(rgIndex.GetValueOrDefault());
                    }
                    else
                    {
                        View firstElement = rgStock.GetChildAt(0);
                        if (firstElement != null)
                        {
                            rgStock.Check(firstElement.Id);
                        }
                    }
                }
                else
                {
                    rgStock.ClearCheck();
                }

                // Applies the decimal rule of the unit actually checked in the stock group to the
                // stock quantity field.
                SetEditTextDecimalStatusAccordingToUnit(IdSelectedStockUnit, edtStockQuantity);
            }
        }
        /// <summary>
        /// Both are updated in CompleteEntry only after Check passes. They hold the units of the
        /// last confirmed entry.
        /// </summary>
        public long? LastIdSelectedOrderUnit { get; set; }
        public long? LastIdSelectedStockUnit { get; set; }

        /// <summary>
        /// The only constructor of the OrderProductEntryDialog class.
        /// </summary>
        public OrderProductEntryDialog()
            : base()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // No title bar; the dialog uses the action-sheet style.
            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.ActionSheetStyle);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without a parent. The dialog window hosts the view returned here.
            View theView = inflater.Inflate(Resource.Layout._OrderProductEntryLayout, null);
            return theView;
        }

        /// <summary>
        /// The view exists by now, so controls are looked up first and StartUp runs second. StartUp
        /// relies on the fields and focus handlers that SetControlsAndEvents sets up.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            this.SetControlsAndEvents();
            this.StartUp();
        }

        private void SetControlsAndEvents()
        {
            tvTitle = this.View.FindViewById<TextView>(Resource.Id.tvTitle);
            llOrderTaking = this.View.FindViewById<LinearLayout>(Resource.Id.llOrderTaking);
            rgOrder = this.View.FindViewById<RadioGroup>(Resource.Id.rgOrder);
            edtOrderQuantity = this.View.FindViewById<EditText>(Resource.Id.edtOrderQuantity);
            tvUnitPrice = this.View.FindViewById<TextView>(Resource.Id.tvUnitPrice);
            tvGrossPrice = this.View.FindViewById<TextView>(Resource.Id.tvGrossPrice);
            tvStockAmount = this.View.FindViewById<TextView>(Resource.Id.tvStockAmount);
            llStockCounting = this.View.FindViewById<LinearLayout>(Resource.Id.llStockCounting);
            rgStock = this.View.FindViewById<RadioGroup>(Resource.Id.rgStock);
            edtStockQuantity = this.View.FindViewById<EditText>(Resource.Id.edtStockQuantity);
            btnCancel = this.View.FindViewById<Button>(Resource.Id.btnCancel);
            btnOk = this.View.FindViewById<Button>(Resource.Id.btnOk);
            btnOne = this.View.FindViewById<Button>(Resource.Id.btnOne);
            btnTwo = this.View.FindViewById<Button>(Resource.Id.btnTwo);
            btnThree = this.View.FindViewById<Button>(Resource.Id.btnThree);
            btnFour = this.View.FindViewById<Button>(Resource.Id.btnFour);
            btnFive = this.View.FindViewById<Button>(Resource.Id.btnFive);
            btnSix = this.View.FindViewById<Button>(Resource.Id.btnSix);
            btnSeven = this.View.FindViewById<Button>(Resource.Id.btnSeven);
            btnEight = this.View.FindViewById<Button>(Resource.Id.btnEight);
            btnNine = this.View.FindViewById<Button>(Resource.Id.btnNine);
            btnZero = this.View.FindViewById<Button>(Resource.Id.btnZero);
            btnDel = this.View.FindViewById<Button>(Resource.Id.btnDel);
            btnDot = this.View.FindViewById<Button>(Resource.Id.btnDot);

            // A unit change reapplies the decimal rule for that field and refreshes the summary.
            rgOrder.CheckedChange += RgOrder_CheckedChange;
            rgStock.CheckedChange += RgStock_CheckedChange;

            btnCancel.Click += BtnCancel_Click;
            btnOk.Click += BtnOk_Click;

            edtOrderQuantity.EditorAction += QuantityEditText_EditorAction;
            edtOrderQuantity.FocusChange += new EventHandler<View.FocusChangeEventArgs>(edtOrderEditText_FocusChange);
            // Order text changes refresh the price summary, which also resets the dot key. Stock
            // text changes only reset the dot key, because the summary reads just the order field.
            edtOrderQuantity.TextChanged += delegate { RefreshSummary(); };

            edtStockQuantity.EditorAction += QuantityEditText_EditorAction;
            edtStockQuantity.FocusChange += new EventHandler<View.FocusChangeEventArgs>(edtStockEditText_FocusChange);
            edtStockQuantity.TextChanged += delegate { SetDotButton(); };


            // All twelve keypad keys share one handler. It tells them apart by Id and inserts the
            // button's own text for digit keys.
            btnOne.Click += BtnKeypad_Click;
            btnTwo.Click += BtnKeypad_Click;
            btnThree.Click += BtnKeypad_Click;
            btnFour.Click += BtnKeypad_Click;
            btnFive.Click += BtnKeypad_Click;
            btnSix.Click += BtnKeypad_Click;
            btnSeven.Click += BtnKeypad_Click;
            btnEight.Click += BtnKeypad_Click;
            btnNine.Click += BtnKeypad_Click;
            btnZero.Click += BtnKeypad_Click;
            btnDel.Click += BtnKeypad_Click;
            btnDot.Click += BtnKeypad_Click;

            // Unit groups can only be switched when the caller allows it.
            rgOrder.Enabled = AllowChangingUnits;
            rgStock.Enabled = AllowChangingUnits;

            // Avoid keyboard being displayed on first input focus
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                this.edtOrderQuantity.ShowSoftInputOnFocus = false;
                this.edtStockQuantity.ShowSoftInputOnFocus = false;
            }
            else
            {
                // Before Lollipop, ShowSoftInputOnFocus isn't available, so the keyboard is hidden
                // through the input method service instead.
                InputMethodManager inputManager = (InputMethodManager)this.Context.GetSystemService(Context.InputMethodService);
                inputManager.HideSoftInputFromInputMethod(this.edtOrderQuantity.WindowToken, 0);
                inputManager.HideSoftInputFromInputMethod(this.edtStockQuantity.WindowToken, 0);
            }
        }

        /// <summary>
        /// Set by the two focus handlers. BtnKeypad_Click and SetDotButton dereference it directly,
        /// so a quantity field must have taken focus first; StartUp's RequestFocus normally does
        /// this.
        /// </summary>
        public EditText LastFocusedEditText { get; set; }


        /// <summary>
        /// Splits the text at the cursor into leftStr and rightStr, then inserts or deletes there.
        /// Example: with "12.5" and the cursor at 2, leftStr is "12" and rightStr is ".5". Pressing
        /// 7 gives "127.5" with the cursor at 3, and Del gives "1.5" with the cursor at 1.
        /// </summary>
        private void BtnKeypad_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            int textLength = LastFocusedEditText.Text.Length;
            int cursor = LastFocusedEditText.SelectionStart;
            String leftStr = LastFocusedEditText.Text.Substring(0, cursor);
            String rightStr = LastFocusedEditText.Text.Substring(cursor, LastFocusedEditText.Text.Length - cursor);

            // The dot is refused on an empty field and when the text already holds one dot.
            if (button.Id == btnDot.Id && textLength >= 0)
            {
                if (textLength == 0)
                {
                    return;
                }
                else
                {
                    // Counts dots by splitting: "3.1" splits into 2 parts, so the count is 1 and
                    // the press is ignored.
                    int count = LastFocusedEditText.Text.Split('.').Length - 1;
                    if (count == 1)
                    {
                        return;
                    }

                }
            }

            // Del removes the character left of the cursor. With the cursor at 0, or on an empty
            // field, nothing changes.
            if (button.Id == btnDel.Id && textLength > 0)
            {
                if (leftStr.Length > 0)
                {
                    string z = leftStr.Substring(0, leftStr.Length - 1) + rightStr;
                    LastFocusedEditText.Text = string.Format("{0}", z);
                    LastFocusedEditText.SetSelection(cursor - 1);
                }
            }
            else if (button.Id != btnDel.Id)
            {
                // When the whole text is selected, as after SelectAll in RetrieveEntry, typing
                // replaces it. With "25" fully selected the cursor is 0, leftStr is empty, and
                // pressing 3 gives "3".
                if (LastFocusedEditText.Text.Length <= MaxTextLength)
                {
                    int selectionLength = LastFocusedEditText.SelectionEnd - LastFocusedEditText.SelectionStart;

                    if (selectionLength > 0 && selectionLength == LastFocusedEditText.Text.Length)
                    {
                        LastFocusedEditText.Text = string.Empty;
                        rightStr = string.Empty;
                    }
                }

                // Checked after the possible clearing above, so a full selection can be replaced
                // even at the length cap.
                if (LastFocusedEditText.Text.Length < MaxTextLength)
                {
                    string addChar = button.Text;
                    string z = leftStr + addChar + rightStr;
                    LastFocusedEditText.Text = string.Format("{0}", z);
                    // The cursor moves past the inserted character. After a full-selection replace
                    // it goes from 0 to 1.
                    LastFocusedEditText.SetSelection(cursor + 1);

                    // Prüfung auf die 3 stellen nach dem Komma
                    if (btnDot.Enabled)
                    {
                        // Runs after the new text is set so a fourth decimal digit is cut back
                        // to exactly three decimals.
                        SetEditTextDecimal(LastFocusedEditText, decimalDigitCount: 3);
                    }

                }
            }

        }

        /// <summary>
        /// Sets up the header and sections, builds the unit buttons for both groups, then loads the
        /// stored values.
        /// </summary>
        private void StartUp()
        {
            // Keeps the system keyboard hidden, since input comes from the keypad.
            this.Dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            tvTitle.Text = string.Format("{0} - {1}", EntryItem.Product.DsProductNo, EntryItem.Product.DsProduct);
            llOrderTaking.Visibility = ViewStates.Visible;
            llStockCounting.Visibility = ViewStates.Visible;

            if (DialogMode == OrderProductEntryDialogMode.OrderTaking)
            {
                // With an empty label and the Done action, the keyboard's Done key reaches
                // QuantityEditText_EditorAction and submits the entry.
                edtOrderQuantity.SetImeActionLabel("", ImeAction.Done);
                llStockCounting.Visibility = ViewStates.Gone;
                edtOrderQuantity.ImeOptions = ImeAction.Done;
            }
            else if (DialogMode == OrderProductEntryDialogMode.StockCounting)
            {
                llOrderTaking.Visibility = ViewStates.Gone;
            }

            if (FocusMode == OrderProductEntryFocusMode.OrderTaking)
            {
                // The string "false" never equals "true", so the dot key starts disabled. The
                // focus handler's SetDotButton then sets it from the field's input type.
                edtOrderQuantity.Tag = "false";
                btnDot.Enabled = edtOrderQuantity.Tag.Equals("true");
                edtOrderQuantity.RequestFocus();
                //SetDotButton() ist als Event edtOrderQuantity_FocusChange übergeben.
            }
            else
            {
                edtStockQuantity.Tag = "false";
                btnDot.Enabled = edtStockQuantity.Tag.Equals("true");
                edtStockQuantity.RequestFocus();
                //SetDotButton() ist als Event edtStockQuantity_FocusChange übergeben.
            }

            // Checked and unchecked states get the same color. A negated state attribute in a
            // ColorStateList means "not checked".
            int greenColor = ContextCompat.GetColor(Activity, Resource.Color.actionSheet_buttonTextColor);
            var unitStateList = new ColorStateList(new int[][]
            {
                new int[]{ Android.Resource.Attribute.StateChecked * -1 }, // unchecked
                new int[]{ Android.Resource.Attribute.StateChecked } // checked
            },
            new int[]
            {
                greenColor,
                greenColor
            });

            // Both groups are emptied so that only the units computed below appear.
            rgOrder.RemoveAllViews();
            rgStock.RemoveAllViews();

            // Direct customer: if its sales units include Piece, the product's Piece and Pallet
            // units are offered; else if they include Pallet, only Pallet; otherwise none. Other
            // customers: the product's units matching any customer sales unit, plus the product's
            // default sales unit if it is missing.
            var unitsOrderTaking = new List<ProductUnit>();
            if (EntryItem.Customer.IsDirectCustomer)
            {
                if (EntryItem.Customer.CustomerAttribute.SalesUnitDetails.Any())
                {
                    if (EntryItem.Customer.CustomerAttribute.SalesUnitDetails.Any(x => x.UnitEnum == Units.Piece))
                    {
                        unitsOrderTaking = EntryItem.Product.Units.Where(x => x.UnitEnum.In(Units.Piece, Units.Pallet)).ToList();
                    }
                    else if (EntryItem.Customer.CustomerAttribute.SalesUnitDetails.Any(x => x.UnitEnum == Units.Pallet))
                    {
                        unitsOrderTaking = EntryItem.Product.Units.Where(x => x.UnitEnum.In(Units.Pallet)).ToList();
                    }
                }
            }
            else
            {
                if (EntryItem.Customer.CustomerAttribute.SalesUnitDetails.Any())
                {
                    unitsOrderTaking = EntryItem.Product.Units.Where(x => x.UnitEnum.In(EntryItem.Customer.CustomerAttribute.SalesUnitDetails.Select(y => y.UnitEnum).ToArray())).ToList();
                }

                if (!unitsOrderTaking.Any(pu => pu.IdUnit.Equals(EntryItem.Product.IdUnitSales)))
                {
                    var defaultUnitOrderTaking = EntryItem.Product.Units.FirstOrDefault(x => x.IdUnit.Equals(EntryItem.Product.IdUnitSales));
                    if (defaultUnitOrderTaking != null)
                    {
                        unitsOrderTaking.Add(defaultUnitOrderTaking);
                    }
                }
            }

            // Falls back to the product's default sales unit, for example for a direct customer
            // whose sales units are neither Piece nor Pallet.
            if (unitsOrderTaking.IsNullOrEmpty())
            {
                unitsOrderTaking = EntryItem.Product.Units.Where(x => x.IdUnit.Equals(EntryItem.Product.IdUnitSales)).ToList();
            }

            // A mandatory unit replaces the whole list with one entry built from the entry's own
            // order unit id. Both groups then offer only that unit.
            if (EntryItem.FlUnitMandatory)
            {
                unitsOrderTaking.Clear();
                unitsOrderTaking.Add(new ProductUnit { IdUnit = EntryItem.IdUnitOrderTaking });
            }

            // With no usable unit, a notice is shown and the dialog is dismissed when it is
            // confirmed. The early return skips RetrieveEntry, so the fields stay empty.
            if (unitsOrderTaking.IsNullOrEmpty())
            {
                ControlUtils.ConfirmShow(Activity, Resource.String.caption_global_notification, Resource.String.message_msg016, () =>
                {
                    this.HideKeyboard();
                    this.Dismiss();
                });

                return;
            }

            // Sorted by the long unit description but labelled with the short one. Each unit gets
            // one button in each group with the same Tag, so both unit setters can find it by id.
            foreach (var unit in unitsOrderTaking.OrderBy(x => x.Unit.DsUnit))
            {
                // Tagged with the unit id, or 0 when the id is null.
                RadioButton button1 = new RadioButton(this.Context)
                {
                    Tag = unit.IdUnit.GetValueOrDefault(),
                    Text = unit.Unit.DsUnitShort
                };
                button1.SetTextColor(Color.White);
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    button1.ButtonTintList = unitStateList;
                }

                // Zero width with weight 1 spreads the buttons evenly across the group.
                button1.LayoutParameters = new RadioGroup.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1);
                rgOrder.AddView(button1);

                RadioButton button2 = new RadioButton(this.Context)
                {
                    Tag = unit.IdUnit.GetValueOrDefault(),
                    Text = unit.Unit.DsUnitShort
                };
                button2.SetTextColor(Color.White);
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    button2.ButtonTintList = unitStateList;
                }

                button2.LayoutParameters = new RadioGroup.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1);
                rgStock.AddView(button2);
            }

            // Must come after the buttons exist, because the unit setters in RetrieveEntry look
            // the buttons up by tag.
            RetrieveEntry();
        }

        /// <summary>
        /// The field values are written into EntryItem before validation. A rejected entry
        /// therefore stays in EntryItem while the dialog remains open.
        /// </summary>
        private void CompleteEntry()
        {
            EntryItem.IdUnitOrderTaking = IdSelectedOrderUnit;
            // Parsed with the en-US culture to match the dot typed on the keypad.
            EntryItem.MtQuantityOrderTaking = edtOrderQuantity.Text.ToNullable<decimal>(DecimalEditTextCultureInfo);
            EntryItem.IdUnitStockCounting = IdSelectedStockUnit;
            EntryItem.MtQuantityStockCounting = edtStockQuantity.Text.ToNullable<decimal>(DecimalEditTextCultureInfo);

            if (Check())
            {
                LastIdSelectedStockUnit = IdSelectedStockUnit;
                LastIdSelectedOrderUnit = IdSelectedOrderUnit;

                OnDialogConfirmed(EntryItem);

                this.HideKeyboard();
                this.Dismiss();
            }
        }

        /// <summary>
        /// Collects every failed rule into one message list. It shows them in a single notice and
        /// returns true only when the list is empty.
        /// </summary>
        private bool Check()
        {
            var message = new List<string>();

            // A quantity above zero needs a unit. An empty or zero quantity needs none.
            if (EntryItem.MtQuantityOrderTaking.GetValueOrDefault() > 0)
            {
                if (!EntryItem.IdUnitOrderTaking.HasValue)
                {
                    message.Add(Resources.GetString(Resource.String.message_msg017));
                }
            }

            if (EntryItem.MtQuantityStockCounting.GetValueOrDefault() > 0)
            {
                if (!EntryItem.IdUnitStockCounting.HasValue)
                {
                    message.Add(Resources.GetString(Resource.String.message_msg018));
                }
            }

            if (MtPieceDivisor.GetValueOrDefault() > 0)
            {
                if (EntryItem.MtQuantityOrderTaking.GetValueOrDefault() > 0)
                {
                    // Compares the unit id with the numeric value of Units.Piece, so the divisor
                    // rule applies only when the two match.
                    if (EntryItem.IdUnitOrderTaking.GetValueOrDefault() == (long)Units.Piece)
                    {
                        // Example: divisor 6 and quantity 14 leave remainder 2, so the message is
                        // added if FlMinimumQuantityChecked is set.
                        if (EntryItem.MtQuantityOrderTaking.GetValueOrDefault() % MtPieceDivisor.Value != 0 && EntryItem.FlMinimumQuantityChecked)
                        {
                            var errorMessage = Resources.GetString(Resource.String.caption_divisorRule).With(EntryItem.Product.DsProductWithProductNo, EntryItem.MtQuantityOrderTaking, MtPieceDivisor);
                            message.Add(errorMessage);
                        }
                    }
                }
            }

            if (message.Any())
            {
                // Messages are joined by newlines into one notification.
                ControlUtils.NotificationShow(Activity, string.Join("\n", message), Resource.String.caption_global_information);
            }

            return !message.Any();
        }

        /// <summary>
        /// Does nothing without a unit. For a unit without decimals, the current text is floored
        /// (e.g. "12.7" becomes "12") and the field switches to integer input. Tag records whether
        /// decimals are allowed.
        /// </summary>
        private void SetEditTextDecimalStatusAccordingToUnit(long? idUnit, EditText edtQuantity)
        {
            if (!idUnit.HasValue) return;

            var allowDecimal = Unit.GetInstance(idUnit).FlAllowDecimal.GetValueOrDefault();
            if (!allowDecimal)
            {
                decimal? quantity = edtQuantity.Text.ToNullable<decimal>(DecimalEditTextCultureInfo);
                // Clearing and then appending leaves the cursor after the text. For the order
                // field, each text change also triggers RefreshSummary.
                edtQuantity.Text = string.Empty;
                edtQuantity.Append(quantity.HasValue ? Math.Floor(quantity.Value).ToString(DecimalEditTextCultureInfo) : string.Empty);
            }

            if (allowDecimal)
            {
                // This exact flag combination is what SetDotButton and SetEditTextDecimal test
                // for.
                edtQuantity.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned;
            }
            else
            {
                edtQuantity.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagSigned;
            }

            // Tag holds a bool here, which the radio-group handlers read back to set the dot key.
            edtQuantity.Tag = allowDecimal;
        }

        // Einfuegen der Prüfung auf die 3te stellen nach dem Komma
        private void SetEditTextDecimal(EditText edText, int decimalDigitCount)
        {
            // Only fields in decimal input mode are trimmed.
            if (edText.InputType != (InputTypes.ClassNumber | InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned)) return;

            // Truncates, without rounding, to the given number of decimals: "12.3456" with 3
            // becomes "12.345", with the cursor moved to the end.
            if (edText.Text.Contains(".") && (edText.Text.Length - 1) > edText.Text.IndexOf("."))
            {
                String decimalNumber =
                    edText.Text.Substring(edText.Text.IndexOf(".") + 1, edText.Text.Length - (edText.Text.IndexOf(".") + 1));

                if (decimalNumber.Length > decimalDigitCount)
                {
                    edText.Text = edText.Text.Substring(0, edText.Text.IndexOf(".") + 1 + decimalDigitCount);
                    edText.SetSelection(edText.Text.Length);
                }
            }
        }

        /// <summary>
        /// Shows the unit price for the selected order unit and the gross value (quantity × price),
        /// both with two decimals. If no price is found, both show only their prefix.
        /// </summary>
        private void RefreshSummary()
        {
            SetDotButton();

            var quantity = edtOrderQuantity.Text.ToNullable<decimal>(DecimalEditTextCultureInfo).GetValueOrDefault();
            var priceHolder = EntryItem.Customer?.RetrieveSingleCustomerPrice(EntryItem.Contract, EntryItem.Product.IdProduct, IdSelectedOrderUnit);
            tvUnitPrice.Text = string.Concat("₴ ", string.Format("{0:N2}", priceHolder?.MtPriceWithVat));
            tvGrossPrice.Text = string.Concat("∑ ", string.Format("{0:N2}", quantity * priceHolder?.MtPriceWithVat));

            decimal? stockBalance = null;
            // The balance key is "product-unit", for example "42-2" for product 42 and unit 2. It
            // uses the order unit, and a missing key shows 0.00.
            var key = string.Format("{0}-{1}", EntryItem.Product.IdProduct, IdSelectedOrderUnit);
            if (EntryItem.Customer.StockBalances?.ContainsKey(key) == true)
            {
                stockBalance = EntryItem.Customer.StockBalances[key];
            }
            tvStockAmount.Text = string.Concat("+ ", stockBalance.GetValueOrDefault().ToString("N2"));
        }

        /// <summary>
        /// Awaits 50 ms before filling the fields from EntryItem.
        /// </summary>
        public async void RetrieveEntry()
        {
            await Task.Delay(50);
            // decimal.ToString uses the current culture, so a comma is replaced to suit en-US
            // parsing: 2,5 becomes "2.5".
            edtOrderQuantity.Text = EntryItem.MtQuantityOrderTaking.HasValue ? EntryItem.MtQuantityOrderTaking.GetValueOrDefault().ToString().Replace(",", ".") : string.Empty;
            edtStockQuantity.Text = EntryItem.MtQuantityStockCounting.HasValue ? EntryItem.MtQuantityStockCounting.GetValueOrDefault().ToString().Replace(",", ".") : string.Empty;
            // Units are set after the text, so the setters' flooring acts on the restored
            // quantity.
            IdSelectedOrderUnit = EntryItem.IdUnitOrderTaking;
            IdSelectedStockUnit = EntryItem.IdUnitStockCounting;

            if (FocusMode == OrderProductEntryFocusMode.OrderTaking)
            {
                // The dot key is reset and then recomputed from the last focused field. SelectAll
                // makes the first keypad press replace the restored value.
                edtOrderQuantity.Tag = "false";
                btnDot.Enabled = edtOrderQuantity.Tag.Equals("true");
                SetDotButton();
                edtOrderQuantity.SelectAll();
            }
            else
            {
                edtStockQuantity.Tag = "false";
                btnDot.Enabled = edtStockQuantity.Tag.Equals("true");
                SetDotButton();
                edtStockQuantity.SelectAll();
            }
        }

        /// <summary>
        /// Reapplies the decimal rule, copies the field's bool Tag to the dot key, and refreshes
        /// the summary. That refresh calls SetDotButton again for the last focused field.
        /// </summary>
        private void RgOrder_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            SetEditTextDecimalStatusAccordingToUnit(IdSelectedOrderUnit, edtOrderQuantity);
            if (edtOrderQuantity.Tag != null)
            {
                btnDot.Enabled = (bool)edtOrderQuantity.Tag;
            }
            RefreshSummary();
        }

        private void RgStock_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            SetEditTextDecimalStatusAccordingToUnit(IdSelectedStockUnit, edtStockQuantity);
            if (edtStockQuantity.Tag != null)
            {
                btnDot.Enabled = (bool)edtStockQuantity.Tag;
            }
            RefreshSummary();
        }

        /// <summary>
        /// The Done action or an Enter key-down submits the entry. The Next action moves focus to
        /// the stock field.
        /// </summary>
        private void QuantityEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == ImeAction.Done || (e.Event != null && e.Event.Action == KeyEventActions.Down && e.Event.KeyCode == Keycode.Enter))
            {
                CompleteEntry();
            }
            else if (e.ActionId == ImeAction.Next)
            {
                edtStockQuantity.RequestFocus();
            }
        }

        /// <summary>
        /// On gaining focus, the keyboard is hidden and this field becomes the keypad target. The
        /// dot key then follows this field's input type.
        /// </summary>
        private void edtOrderEditText_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                this.View.Context.HideKeyboard(this.View.ApplicationWindowToken);
                LastFocusedEditText = edtOrderQuantity;
                // check if edtQuantity dot butt is disable
                SetDotButton();
            }
        }
        /// <summary>
        /// Same as the order handler, applied to the stock field.
        /// </summary>
        private void edtStockEditText_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                this.View.Context.HideKeyboard(this.View.ApplicationWindowToken);
                LastFocusedEditText = edtStockQuantity;
                // check if edtQuantity dot butt is disable
                SetDotButton();
            }
        }

        /// <summary>
        /// Closes without writing to EntryItem or raising DialogConfirmed.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();
            this.Dismiss();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            CompleteEntry();
        }

        /// <summary>
        /// Enables the dot key only when the last focused field is in the decimal input mode set by
        /// SetEditTextDecimalStatusAccordingToUnit.
        /// </summary>
        private void SetDotButton()
        {
            if (LastFocusedEditText.InputType == (InputTypes.ClassNumber | InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned))
            {
                btnDot.Enabled = true;
            }
            else
            {
                btnDot.Enabled = false;
            }
        }
    }

}
