/*
 * Android fragment for choosing one of a visit's transactions, or starting a new one under a
 * chosen document type, and editing its attribute values in a list. The two spinners drive it.
 * Picking a transaction replaces the current one, locks or unlocks the document type spinner and
 * reloads the attributes. Picking a document type reloads the attributes only while the
 * transaction is unsaved. Views are looked up and handlers attached before StartUp fills the
 * spinners, and FragmentReady is raised only after both steps.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;

namespace ZenviRo.Droid.UI.Vdoc {
    public class VdocAttributeFragment : V4FragmentBase {
        public event EventHandler<VDO.DocumentType> DocumentTypeChanged;
        protected virtual void OnDocumentTypeChanged(VDO.DocumentType documentType) {
            DocumentTypeChanged?.Invoke(this, documentType);
        }

        public event EventHandler<VDO.Transaction> TransactionChanged;
        protected virtual void OnTransactionChanged(VDO.Transaction vdoTransaction) {
            TransactionChanged?.Invoke(this, vdoTransaction);
        }

        public event EventHandler FragmentReady;
        protected virtual void OnFragmentReady() {
            FragmentReady?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SaveRequested;
        public virtual void OnSaveRequested() {
            // Clearing first makes the transaction's attribute list an exact copy of the adapter's
            // current rows, so saving twice does not duplicate entries.
            Transaction.TransactionAttributes.Clear();
            Transaction.TransactionAttributes.AddRange(VdocAttributeAdapter.TransactionAttributes);
            SaveRequested?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CancelRequested;
        protected virtual void OnCancelRequested() {
            CancelRequested?.Invoke(this, EventArgs.Empty);
        }

        private TELREVIOSpinner spnTransaction { get; set; }
        private TELREVIOSpinner spnDocumentType { get; set; }
        private RecyclerView rcvAttribute { get; set; }
        private Button btnSaveTransaction { get; set; }
        private Button btnCancelTransaction { get; set; }
        private VDO.Transaction transaction;

        /// <summary>
        /// Both ids may be null; they are stored as given and later used to load the visit's
        /// transactions and the dealer-specific attributes.
        /// </summary>
        public VdocAttributeFragment(long? idVisit, long? idDealer) {
            IdVisit = idVisit;
            IdDealer = idDealer;
        }

        private long? IdDealer { get; set; }
        private long? IdVisit { get; set; }

        /// <summary>
        /// Lazily builds a fresh transaction whenever the field is null, taking its document type
        /// id from the current document type selection, or null when nothing is selected.
        /// </summary>
        VDO.Transaction Transaction {
            get {
                if (transaction == null) {
                    transaction = VDO.Transaction.GetInstance();
                    transaction.IdDocumentType = spnDocumentType.SelectedItem<VDO.DocumentType>()?.IdDocumentType;
                }

                return transaction;
            }
            set {
                // Assigning null here is allowed; the next read of Transaction then builds a new
                // unsaved instance instead of returning null.
                this.transaction = value;
            }
        }

        GenericSpinnerAdapter<VDO.Transaction> TransactionSpinnerAdapter { get; set; }
        GenericSpinnerAdapter<VDO.DocumentType> DocumentTypeSpinnerAdapter { get; set; }
        public VdocAttributeAdapter VdocAttributeAdapter { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            var view = inflater.Inflate(Resource.Layout.VdocAttributeFragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            OnFragmentReady();
            return view;
        }

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = false;
        }

        void SetControlsAndEvents(View view) {
            spnTransaction = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnTransaction);
            spnDocumentType = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnDocumentType);
            rcvAttribute = view.FindViewById<RecyclerView>(Resource.Id.rcvAttribute);
            btnSaveTransaction = view.FindViewById<Button>(Resource.Id.btnSaveTransaction);
            btnCancelTransaction = view.FindViewById<Button>(Resource.Id.btnCancelTransaction);

            rcvAttribute.SetLayoutManager(new LinearLayoutManager(Activity));
            this.VdocAttributeAdapter = new VdocAttributeAdapter();
            rcvAttribute.SetAdapter(VdocAttributeAdapter);

            spnDocumentType.ItemSelectedNew += (s, e) => {
                var documentType = spnDocumentType.SelectedItem<VDO.DocumentType>();
                OnDocumentTypeChanged(documentType);
                // A saved transaction keeps the attributes loaded for it, so only an unsaved one
                // has its attribute list rebuilt for the newly chosen type.
                if (Transaction.IdTransaction == null)
                    BindAttributes(documentType?.IdDocumentType, IdDealer);
                // The document type id is recorded on every selection, whether or not the
                // attributes were reloaded.
                Transaction.IdDocumentType = spnDocumentType.SelectedItemId;
            };

            spnTransaction.ItemSelectedNew += (s, e) => {
                var transaction = spnTransaction.SelectedItem<VDO.Transaction>();
                // If the spinner yields no item, this stores null, and the reads below through the
                // getter then work on a newly created unsaved transaction.
                this.Transaction = transaction;

                // Comparing with true turns the null produced by the ?. chain into false, so the
                // cancel button appears only for a saved transaction whose status is Created.
                if (Transaction?.IdTransaction != null && Transaction?.TransactionStatus?.TransactionStatusEnum.Equals(VDO.TransactionStatuses.Created) == true)
                    btnCancelTransaction.Visibility = ViewStates.Visible;
                else
                    btnCancelTransaction.Visibility = ViewStates.Gone;

                // An unsaved transaction lets the user pick its document type, starting from the
                // first entry; a saved one has the spinner locked to its own type.
                if (Transaction.IdTransaction == null) {
                    spnDocumentType.Enabled = true;
                    spnDocumentType.SetSelectedPosition(0);
                } else {
                    spnDocumentType.Enabled = false;
                    spnDocumentType.SetSelectedId<VDO.DocumentType>(Transaction?.IdDocumentType);
                    BindAttributes(transaction.IdDocumentType, IdDealer);
                }

                OnTransactionChanged(Transaction);
            };

            btnSaveTransaction.Click += (a, c) => OnSaveRequested();
            btnCancelTransaction.Click += (a, c) => OnCancelRequested();
        }

        void StartUp() {
            BindTransactionSpinner();
            BindDocumentTypeSpinner();

            // The cancel button starts hidden and becomes visible only through the transaction
            // spinner handler.
            btnCancelTransaction.Visibility = ViewStates.Gone;
        }

        public void SetTransaction(VDO.Transaction transaction) {
            this.Transaction = transaction;
        }

        void BindAttributes(long? idDocumentType, long? idDelaer) {
            var attributes = VDO.Attribute.RetrieveByIdDocumentType(idDocumentType, idDelaer);
            // Existing values are looked up by the transaction's id, which is null for a
            // transaction that has not been saved yet.
            var transactionAttributes = VDO.TransactionAttribute.RetrieveByIdTransaction(Transaction?.IdTransaction);
            VdocAttributeAdapter.UpdateAdapter(attributes, transactionAttributes, Transaction?.IdTransaction, true);
        }

        void BindTransactionSpinner() {
            // Each transaction is keyed by its id, or 0 when it has none, and is labelled with its
            // document type's description; the tapToSelect string is passed as the placeholder
            // text.
            TransactionSpinnerAdapter = new GenericSpinnerAdapter<VDO.Transaction>(Activity, t => t.IdTransaction ?? default(long), r => r.DocumentType?.DsDocumentType, GetString(Resource.String.tapToSelect));
            // The spinner is filled with the transactions retrieved for this visit.
            TransactionSpinnerAdapter.Items.ReplaceAllExistingItems(VDO.Transaction.RetrieveByIdVisit(IdVisit), true);
            TransactionSpinnerAdapter.ViewTextColor = Color.White;
            spnTransaction.Adapter = TransactionSpinnerAdapter;
        }

        void BindDocumentTypeSpinner() {
            // Document types are keyed by their id, or 0 when it is missing, and the spinner lists
            // every document type.
            DocumentTypeSpinnerAdapter = new GenericSpinnerAdapter<VDO.DocumentType>(Activity, t => t.IdDocumentType ?? default(long), r => r.DsDocumentType, GetString(Resource.String.tapToSelect));
            DocumentTypeSpinnerAdapter.Items.ReplaceAllExistingItems(VDO.DocumentType.RetrieveAll(), true);
            DocumentTypeSpinnerAdapter.ViewTextColor = Color.White;
            spnDocumentType.Adapter = DocumentTypeSpinnerAdapter;
        }
    }
}
