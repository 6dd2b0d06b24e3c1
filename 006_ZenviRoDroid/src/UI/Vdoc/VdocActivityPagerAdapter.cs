/*
 * Drives a three-page tabbed editor that builds a document transaction for one customer visit,
 * keeping an in-memory sales order and the transaction's product lines in step. The constructor
 * creates the attribute, product and basket fragments and wires their events to handlers in this
 * adapter. Product edits flow through HandleProductChanged into order details, then into price and
 * weight figures, the transaction's product list and a basket refresh. The order, customer balance
 * and transaction are shared state that handlers replace; clearing the order field makes the Order
 * getter build a new empty order on next access. Save and cancel requests persist the transaction
 * returned by GetCopy and close the activity on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.UI.Order;

using Global = ZenviRo.Droid.Library.Global;

using Attribute = VDO.Attribute;

using OnProgram = ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.UI.Vdoc
{
	public class VdocActivityPagerAdapter : FragmentPagerAdapter
	{
		/// <summary>
		/// Per-page data for the tab strip; tvBadge is read by RefreshBasketBadge and is never
		/// assigned in this adapter, so the badge update does nothing until something else sets it.
		/// </summary>
		public class VdocFragmentHolder
		{
			public string Title { get; set; }

			public int Icon { get; set; }

			public Android.Support.V4.App.Fragment Fragment { get; set; }

			public TextView tvBadge { get; set; }
		}

		/// <summary>
		/// Member order matters: GetItem and GetPageTitleFormatted cast the page position straight
		/// to this enum, so position 0 is attributes, 1 is products and 2 is basket.
		/// </summary>
		public enum VdocFragments
		{
			VdocAttrtibute,
			VdocProducts,
			VdocBasket
		}


		/// <summary>
		/// Backing field; the document-type and transaction handlers set it to null so that the
		/// next read of Order builds a new empty order.
		/// </summary>
		ORD.Order order { get; set; }
		/// <summary>
		/// Fragments keep the instance they were handed, so after a reset each fragment must
		/// receive Order again through SetOrder or SetOrderAndCustomerBalance.
		/// </summary>
		public ORD.Order Order
		{
			get
			{
				if (order == null)
					order = CreateEmptyOrder();

				return order;
			}
		}

		STO.CustomerBalance _customerBalance { get; set; }
		/// <summary>
		/// Loaded once per adapter by customer id; when none is stored, an unsaved empty balance
		/// dated today is used. No handler resets it.
		/// </summary>
		public STO.CustomerBalance CustomerBalance
		{
			get
			{
				if (_customerBalance == null)
					_customerBalance = STO.CustomerBalance.RetrieveByCustomer(Customer.IdCustomer) ?? CreateEmptyCustomerBalance();

				return _customerBalance;
			}
		}

		private CUS.Customer Customer { get; set; }
		private Android.Support.V7.App.AppCompatActivity Activity { get; set; }
		private long? IdVisit { get; set; }
		private long? IdTransaction { get; set; }

		List<PRD.ProductCache> productList { get; set; }
		private List<PRD.ProductCache> ProductList
		{
			get
			{
				if (productList == null)
					productList = new List<PRD.ProductCache>();

				return productList;
			}
		}

		private VDO.Transaction Transaction { get; set; }

		public Dictionary<VdocFragments, VdocFragmentHolder> Fragments { get; }
		private VdocAttributeFragment AttributeFragment { get; set; }
		private VdocProductsFragment ProductFragment { get; set; }
		private VdocBasketFragment BasketFragment { get; set; }

		public VdocActivityPagerAdapter(
			Android.Support.V4.App.FragmentManager fm,
			Android.Support.V7.App.AppCompatActivity activity,
			CUS.Customer customer,
			long? idVisit,
			long? idTransaction)
			: base(fm)
		{
			Customer = customer;
			Activity = activity;
			IdVisit = idVisit;
			IdTransaction = idTransaction;
			Transaction = VDO.Transaction.GetInstance(IdTransaction);
			AttributeFragment = new VdocAttributeFragment(idVisit, Customer.IdDealer);
			ProductFragment = new VdocProductsFragment(customer, idVisit);
			BasketFragment = new VdocBasketFragment(customer, IdVisit);

			AttributeFragment.DocumentTypeChanged += (s, e) => HandleDocumentTypeChanged(e);
			AttributeFragment.TransactionChanged += (s, e) => HandleTransactionChanged(e);
			AttributeFragment.SaveRequested += new SingleEventTrigger(AttributeFragment_SaveRequested).Trigger;
			AttributeFragment.CancelRequested += new SingleEventTrigger(AttributeFragment_CancelRequested).Trigger;
			AttributeFragment.SetTransaction(Transaction);

			// The product and basket pages receive the order only when they report FragmentReady,
			// so the first read of Order and CustomerBalance usually happens here rather than in
			// the constructor.
			ProductFragment.FragmentReady += (s, e) => ProductFragment.SetOrderAndCustomerBalance(Order, CustomerBalance);
			ProductFragment.ProductChanged += (s, e) => HandleProductChanged(e);
			BasketFragment.FragmentReady += (s, e) => BasketFragment.SetOrder(Order);
			BasketFragment.FragmentContentChanged += (s, e) => RefreshBasketBadge();
			BasketFragment.ProductChanged += (s, e) => HandleProductChanged(e);
			// A save from the basket page is routed through the attribute fragment's
			// OnSaveRequested, so both pages reach SaveTransaction through the same SaveRequested
			// event.
			BasketFragment.SaveRequested += new SingleEventTrigger((s, e) => { AttributeFragment.OnSaveRequested(); }).Trigger;

			// Insertion order matches the enum values, so Count is 3 and each position resolves to
			// a key.
			Fragments = new Dictionary<VdocFragments, VdocFragmentHolder>();
			Fragments.Add(VdocFragments.VdocAttrtibute, new VdocFragmentHolder { Title = Global.Context.GetString(Resource.String.VdocAttribute), Icon = Resource.Drawable.ic_vdoc_attribute, Fragment = AttributeFragment });
			Fragments.Add(VdocFragments.VdocProducts, new VdocFragmentHolder { Title = Global.Context.GetString(Resource.String.VdocProducts), Icon = Resource.Drawable.ic_vdoc_product, Fragment = ProductFragment });
			Fragments.Add(VdocFragments.VdocBasket, new VdocFragmentHolder { Title = Global.Context.GetString(Resource.String.VdocBasket), Icon = Resource.Drawable.ic_vdoc_basket, Fragment = BasketFragment });
		}

		public override int Count { get { return Fragments.Count; } }
		public override Android.Support.V4.App.Fragment GetItem(int position) { return Fragments[(VdocFragments)position].Fragment; }
		public override Java.Lang.ICharSequence GetPageTitleFormatted(int position) { return Fragments[(VdocFragments)position].Title.ToJavaString(); }

		private ORD.Order CreateEmptyOrder()
		{
			// The billed customer is the main customer of the first payer link, falling back to
			// the customer itself when there are no payers. Prices include tax when the dealer
			// says so or when the tax classification is "1".
			ORD.Order order = new ORD.Order
			{
				IdAgent = Global.Agent.IdAgent,
				IdRoute = Global.Agent.IdRoute,
				IdSalesOrg = Global.Agent.IdSalesOrg,
				IdDealer = Customer.IdDealer,
				IdCustomerDelivery = Customer.IdCustomer,
				IdAddressDelivery = Customer.IdCustomerAddress,
				IdCustomer = Customer.CustomerPayers.FirstOrDefault()?.IdCustomerMain ?? Customer.IdCustomer,
				OrderStatus = ORD.OrderStatuses.Planned,
				IdVisit = IdVisit,
				IdWarehouse = Customer.IdWarehouse,
				DtOrder = DateTime.Now,
				DtShipment = OnProgram.ControlUtils.GetNextWorkingDate(false),
				FlDiscountNotSpread = !Customer.FlDistributeFreeGoods,
				FlUnitPriceIncludeTax = Customer.Dealer.FlUnitPriceIncludeTax || Customer.DsTaxClassification == "1",
				OrderType = ORD.OrderTypes.Sales
			};

			// A contract, contract link and default payment type are set only when exactly one
			// contract is valid on the order date; with none or with several, they stay unset.
			List<CUS.ContractCustomer> validContractCustomers = Customer.GetValidContractCustomers(order.DtOrder);
			if (validContractCustomers.Count == 1)
			{
				var validContractCustomer = validContractCustomers.First();
				order.IdContract = validContractCustomer.IdContract;
				order.IdContractCustomer = validContractCustomer.IdContractCustomer;

				ORD.AvailablePaymentTypeHolder availablePaymentType = ORD.OrderManager.GetPaymentTypes(validContractCustomer);
				order.IdPaymentType = availablePaymentType.DefaultPaymentType;
			}

			order.VrFlSent = false;

			return order;
		}

		private ORD.OrderDetail CreateEmptyOrderDetail()
		{
			// Every detail gets a new GUID process number; details on a return order are Invoice
			// type, all others Working.
			ORD.OrderDetail orderDetail = new ORD.OrderDetail
			{
				Valid = true,
				DsProcessNo = Guid.NewGuid().ToString(),
				OrderDetailType = Order.OrderType == ORD.OrderTypes.Return ? ORD.OrderDetailTypes.Invoice : ORD.OrderDetailTypes.Working
			};

			return orderDetail;
		}

		private STO.CustomerBalance CreateEmptyCustomerBalance()
		{
			STO.CustomerBalance customerBalance = new STO.CustomerBalance
			{
				IdRoute = Global.Agent.IdRoute,
				IdDealer = Customer.IdDealer,
				IdCustomer = Customer.IdCustomer,
				DtCounting = DateTime.Today,
				IdVisit = IdVisit,
				VrFlSent = false
			};

			return customerBalance;
		}

		/// <summary>
		/// Precondition: the detail's ProductCache is set and its IdUnit is among that product's
		/// units, because First throws when no unit matches.
		/// </summary>
		private void FillOrderDetail(ORD.OrderDetail orderDetail)
		{
			PRD.ProductCache product = orderDetail.ProductCache;
			PRD.ProductUnit productUnit = product.Units.Where(e => e.IdUnit == orderDetail.IdUnit).First();
			CUS.PriceHolder price = Customer.RetrieveSingleCustomerPrice(Order.Contract, product.IdProduct, orderDetail.IdUnit);

			orderDetail.OrderDetailStatus = ORD.OrderStatuses.Planned;
			orderDetail.VrProductType = product.ProductType;
			// The customer discount rate is fixed at 0, so both discount amounts are 0 and net
			// equals gross. Example: unit price 12.50 and quantity 4 give gross 50, discount
			// round(50 * 0 / 100, 2) = 0 and net 50. A missing price gives a null unit price and a
			// gross of 0.
			orderDetail.MtQuantityBilled = 0;
			orderDetail.MtQuantityShipped = 0;
			orderDetail.MtDiscountCustomerRate = 0;
			orderDetail.MtPriceUnit = price?.MtPrice;
			orderDetail.MtPriceUnitWithVat = price?.MtPriceWithVat;
			// Example: quantity 4 and a unit net weight of 0.25 give 1.0. A null quantity leaves
			// both weights null.
			orderDetail.MtWeightNet = orderDetail.MtQuantity * productUnit.MtWeightNet;
			orderDetail.MtWeightGross = orderDetail.MtQuantity * productUnit.MtWeightGross;
			orderDetail.MtTaxRate = price?.MtTaxRate;
			orderDetail.VrDsProduct = product.DsProduct;
			orderDetail.VrDsProductNo = product.DsProductNo;
			orderDetail.MtPriceGross = (orderDetail.MtPriceUnit ?? 0) * (orderDetail.MtQuantity ?? 0);
			orderDetail.MtPriceGrossWithVat = (orderDetail.MtPriceUnitWithVat ?? 0) * (orderDetail.MtQuantity ?? 0);
			orderDetail.MtDiscountCustomer = Math.Round((orderDetail.MtPriceGross ?? 0) * (orderDetail.MtDiscountCustomerRate ?? 0) / 100, 2);
			orderDetail.MtDiscountCustomerWithVat = Math.Round((orderDetail.MtPriceGrossWithVat ?? 0) * (orderDetail.MtDiscountCustomerRate ?? 0) / 100, 2);
			orderDetail.MtDiscountTotal = orderDetail.MtDiscountCustomer ?? 0;
			orderDetail.MtDiscountTotalWithVat = orderDetail.MtDiscountCustomerWithVat ?? 0;
			orderDetail.MtPriceNet = (orderDetail.MtPriceGross ?? 0) - (orderDetail.MtDiscountTotal ?? 0);

			// After this line is filled, the whole detail list of the order is recalculated, not
			// only this detail.
			ORD.Order.CalculateOrderDetails(Order.OrderDetails, false);
		}

		/// <summary>
		/// Recalculates header totals, then refreshes the product page, then mirrors this product's
		/// valid order line into the transaction's product list, then refreshes the basket.
		/// </summary>
		private void DoAllCalculationsAndRefreshFragments(PRD.ProductCache productToUpdate = null)
		{
			Order.CalculateHeader();

			if (productToUpdate == null)
				ProductFragment.RefreshAllProducts();
			else
				ProductFragment.RefreshOneProduct(productToUpdate);

			// At most one transaction line per product; when none exists, a new one with a fresh
			// unique key is appended.
			VDO.TransactionProduct transactionProduct = Transaction.TransactionProducts.FirstOrDefault(x => x.IdProduct.Equals(productToUpdate.IdProduct));

			if (transactionProduct == null)
			{
				transactionProduct = VDO.TransactionProduct.GetInstance(null);
				transactionProduct.DsUniqueKey = Guid.NewGuid().ToString();
				Transaction.TransactionProducts.Add(transactionProduct);
			}

			// Only a valid detail counts. When the product's quantity was cleared, its detail was
			// marked invalid, so the lookup finds nothing, the quantity becomes null and the
			// transaction line is marked invalid rather than removed.
			ORD.OrderDetail order = Order.OrderDetails?.FirstOrDefault(x => x.IdProduct.Equals(productToUpdate?.IdProduct) && x.Valid);

			transactionProduct.IdProduct = productToUpdate?.IdProduct;
			transactionProduct.IdUnit = order?.IdUnit;
			transactionProduct.MtQuantity = order?.MtQuantity;
			transactionProduct.Valid = transactionProduct.MtQuantity != null;

			BasketFragment.RefreshFragment();
		}

		/// <summary>
		/// Shows the number of valid details, so invalidated lines are not counted: three valid and
		/// one invalid show "3". At zero the badge fades out and is hidden.
		/// </summary>
		private void RefreshBasketBadge()
		{
			TextView badge = Fragments[VdocFragments.VdocBasket].tvBadge;
			if (badge != null)
			{
				int count = Order.OrderDetails.Where(d => d.Valid).Count();
				badge.Visibility = (count > 0) ? ViewStates.Visible : ViewStates.Gone;
				badge.Text = count.ToString();
				badge.StartAnimation(AnimationUtils.LoadAnimation(Activity, (count > 0) ? Android.Resource.Animation.FadeIn : Android.Resource.Animation.FadeOut));
			}
		}

		private void AttributeFragment_SaveRequested(object sender, EventArgs e)
		{
			SaveTransaction();
		}

		private void AttributeFragment_CancelRequested(object sender, EventArgs e)
		{
			CancelTransaction();
		}

		private void HandleProductChanged(ProductChangedEventArgs e)
		{
			HandleOrderDetailChanged(e.ProductEntryItem, e.RelatedOrderDetail);
			DoAllCalculationsAndRefreshFragments(e.ProductEntryItem.Product);
		}

		/// <summary>
		/// A positive quantity reuses the given detail or creates and appends a new one, then
		/// copies product, unit and quantity into it. A zero or negative quantity only marks an
		/// existing detail invalid; the detail stays in the list and no new one is created. Any
		/// detail that exists afterwards is refilled so its figures follow the change.
		/// </summary>
		private void HandleOrderDetailChanged(OrderProductEntryItem productEntryItem, ORD.OrderDetail orderDetail)
		{
			if (productEntryItem.MtQuantityOrderTaking > 0)
			{
				if (orderDetail == null)
				{
					orderDetail = CreateEmptyOrderDetail();
					Order.OrderDetails.Add(orderDetail);
				}

				orderDetail.IdProduct = productEntryItem.Product.IdProduct;
				orderDetail.IdUnit = productEntryItem.IdUnitOrderTaking;
				orderDetail.MtQuantity = productEntryItem.MtQuantityOrderTaking;
			}
			else
			{
				if (orderDetail != null)
					orderDetail.Valid = false;
			}

			if (orderDetail != null)
				FillOrderDetail(orderDetail);
		}

		/// <summary>
		/// Both product pages are told whether the document type needs SKUs; a null type counts as
		/// not needed. Only when SKUs are not needed is the order discarded, with a new empty order
		/// passed to both pages and the badge refreshed.
		/// </summary>
		private void HandleDocumentTypeChanged(VDO.DocumentType documentType)
		{
			bool flRequiresSku = documentType?.FlRequiresSku ?? false;

			VdocBasketFragment basketFragment = Fragments[VdocFragments.VdocBasket].Fragment as VdocBasketFragment;
			basketFragment.SetFlRequiresSku(flRequiresSku);

			VdocProductsFragment productsFragment = Fragments[VdocFragments.VdocProducts].Fragment as VdocProductsFragment;
			productsFragment.SetFlRequiresSku(flRequiresSku);

			if (!flRequiresSku)
			{
				order = null;
				basketFragment.SetOrder(Order);
				productsFragment.SetOrderAndCustomerBalance(Order, CustomerBalance);
				RefreshBasketBadge();
			}
		}

		/// <summary>
		/// Rebuilds the order from the new transaction: the old order is dropped, and one filled
		/// detail is added for each transaction product whose Valid is true. Lines with Valid false
		/// or null are skipped, and header totals are computed only when the transaction has
		/// product lines.
		/// </summary>
		private void HandleTransactionChanged(VDO.Transaction vdoTransaction)
		{
			order = null;
			Transaction = vdoTransaction;
			ProductFragment.SetTransaction(vdoTransaction);

			if (Transaction.TransactionProducts.Any())
			{
				foreach (VDO.TransactionProduct x in Transaction.TransactionProducts)
				{
					if (!(x.Valid ?? false))
						continue;

					ORD.OrderDetail orderDetail = CreateEmptyOrderDetail();
					Order.OrderDetails.Add(orderDetail);
					orderDetail.IdProduct = x.IdProduct;
					orderDetail.IdUnit = x.IdUnit;
					orderDetail.MtQuantity = x.MtQuantity;
					FillOrderDetail(orderDetail);
				}

				Order.CalculateHeader();
				
			}

			(Fragments[VdocFragments.VdocBasket].Fragment as VdocBasketFragment).SetOrder(Order);
			(Fragments[VdocFragments.VdocProducts].Fragment as VdocProductsFragment).SetOrderAndCustomerBalance(Order, CustomerBalance);
			RefreshBasketBadge();
		}

		/// <summary>
		/// Checks run in order: a document type must be set; if that type needs SKUs, at least one
		/// valid product line must exist; then mandatory attributes are checked. The first failure
		/// shows a message and returns without saving. The stamps below go on the object from
		/// GetCopy, not on Transaction.
		/// </summary>
		private void SaveTransaction()
		{
			VDO.Transaction transactionToSave = Transaction.GetCopy();

			if ((Transaction.IdDocumentType ?? 0) == 0)
			{
				OnProgram.ControlUtils.NotificationShow(Activity, Resource.String.VdocSaveDocumentTypeNotSpecified, Resource.String.PromptError);
				return;
			}

			if (VDO.DocumentType.GetInstance(Transaction.IdDocumentType).FlRequiresSku ?? false)
			{
				if (!Transaction.TransactionProducts.Any(t => t.Valid ?? false))
				{
					OnProgram.ControlUtils.NotificationShow(Activity, Resource.String.VdocSaveProductsEmpty, Resource.String.PromptError);
					return;
				}
			}

			if (!CheckAttributes())
				return;
			
			// Only a transaction without an id gets a unique key, agent, dealer, the visit's
			// route, status, timestamp and visit; an existing one keeps its values.
			if (transactionToSave.IdTransaction == null)
			{
				transactionToSave.DsUniqueKey = Guid.NewGuid().ToString();
				transactionToSave.IdAgent = Global.Agent.IdAgent;
				transactionToSave.IdDealer = Global.Agent.IdDealer;
				transactionToSave.IdRoute = PDA.Visit.GetInstance(IdVisit).IdRoute;
				transactionToSave.IdStatus = 1;
				transactionToSave.DtTransaction = DateTime.Now;
				transactionToSave.IdVisit = IdVisit;
			}

			// With payers, the first payer's IdCustomer is billed; delivery always goes to the
			// visited customer.
			if (Customer.CustomerPayers.Any())
			{
				transactionToSave.IdCustomer = Customer.CustomerPayers.FirstOrDefault().IdCustomer;
				transactionToSave.IdDeliveryCustomer = Customer.IdCustomer;
			}
			else
			{
				transactionToSave.IdCustomer = Customer.IdCustomer;
				transactionToSave.IdDeliveryCustomer = Customer.IdCustomer;
			}

			transactionToSave.Valid = true;
			transactionToSave.VrFlSent = false;

			try
			{
				VDO.TransactionManager.SaveTransaction(transactionToSave);

				// Save errors or an exception keep the activity open and show the error text; only
				// a clean save shows a toast and finishes the activity.
				if (transactionToSave.Errors.Any())
					OnProgram.ControlUtils.ConfirmShow(Activity, Resource.String.PromptError, transactionToSave.GetErrorText(), () => { });
				else
				{
					OnProgram.ControlUtils.ShowToast(Activity, Resource.String.VdocToastSaved);
					Activity.Finish();
				}
			}
			catch (Exception ex)
			{
				OnProgram.ControlUtils.ConfirmShow(Activity, Resource.String.PromptError, ex.ToString(), () => { });
			}
		}

		/// <summary>
		/// Adds one message per mandatory attribute that has no valid transaction attribute,
		/// formatted with the attribute's name. The messages are joined with newlines into one
		/// notification, and the method then returns false. Optional attributes are never checked.
		/// </summary>
		private bool CheckAttributes()
		{
			bool result = true;
			List<string> notFilledFields = new List<string>();

			foreach (Attribute attribute in AttributeFragment.VdocAttributeAdapter.Attributes)
				if (attribute.FlMandatory ?? false)
				{
					string checkResultString = Activity.Resources.GetString(Resource.String.VdocSaveRequiredNotFilled);
					if (!AttributeFragment.VdocAttributeAdapter.TransactionAttributes.Any(x => x.IdAttribute.Equals(attribute.IdAttribute) && (x.Valid ?? false)))
						notFilledFields.Add(checkResultString.With(attribute.DsAttribute));
				}

			if (notFilledFields.Any())
			{
				OnProgram.ControlUtils.NotificationShow(Activity, String.Join("\n", notFilledFields), Resource.String.VdocSaveDocumentNotCorrect);
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Cancelling skips all validation. It saves the GetCopy result with status 3, Valid false
		/// and the sent flag set, and finishes the activity only when no errors come back.
		/// </summary>
		private void CancelTransaction()
		{
			VDO.Transaction transactionToCancel = Transaction.GetCopy();
			transactionToCancel.IdStatus = 3;
			transactionToCancel.Valid = false;
			transactionToCancel.VrFlSent = true;
			VDO.TransactionManager.SaveTransaction(transactionToCancel);
			if (transactionToCancel.Errors.Any())
				OnProgram.ControlUtils.NotificationShow(Activity, Resource.String.PromptError, transactionToCancel.GetErrorText(), () => { });
			else
			{
				OnProgram.ControlUtils.ShowToast(Activity, Resource.String.VdocToastCanceledt);
				Activity.Finish();
			}
		}
	}
}
