/*
 * Shows one open item as a fixed list of label and value rows. The constructor builds every row
 * once from the item, and assigning OpenItem later does not rebuild them. Each row is bound to a
 * holder that caches its text views, and rows get alternating background colors.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using ZenviRo.Droid.Library;
using ACC;

namespace ZenviRo.Droid.UI.CashCollection
{
	public class CashCollectionOpenItemDetailAdapter : RecyclerView.Adapter
	{
		public OpenItem OpenItem { get; set; }

		List<DetailAdapterItem> Descriptions { get; set; }

		public CashCollectionOpenItemDetailAdapter(OpenItem openItem)
		{
			this.OpenItem = openItem;
			// Rows are computed here once, so ItemCount and binding read the same list for the
			// whole life of the adapter.
			this.Descriptions = GetDescriptions(openItem);
		}

		/// <summary>
		/// Rows appear in the order they are added here, and labels come from string resources
		/// through Global.Context.
		/// </summary>
		List<DetailAdapterItem> GetDescriptions(OpenItem openItem) 
		{
			var listToAdd = new List<DetailAdapterItem>();

			// A null id is shown as "0" rather than left empty.
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.Id),
				Value = openItem.IdOpenItem.GetValueOrDefault().ToString()
			});
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.DocumentNumber),
				Value = openItem.DsInvoiceNumber
			});
			listToAdd.Add(new DetailAdapterItem {
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.DocumentId),
				Value = openItem.DsDocumentNumber
			});
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.CashCollectionContract),
				Value = openItem.Contract.GetContractDescriptionWithPayer()
			});
			// A missing posting date is shown as the short date of the default DateTime value.
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.DocumentPosted),
				Value = openItem.DtPosted.GetValueOrDefault().ToShortDateString()
			});
			// Amounts use default formatting followed by the currency symbol, unlike the
			// two-decimal format in the customer list.
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.DebitAmount),
				Value = string.Format("{0} {1}", openItem.MtAmount, ZenviRo.Droid.Library.Global.CurrencySymbol)
			});
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.OutstandingAmount),
				Value = string.Format("{0} {1}", openItem.MtUnclosedAmount, ZenviRo.Droid.Library.Global.CurrencySymbol) 
			});
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.Delay),
				Value = openItem.DsDelayDescription 
			});
			listToAdd.Add(new DetailAdapterItem{ 
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.CustomerName),
				Value = openItem.Customer.DsCustomerSignboardAndTitle 
			});
			listToAdd.Add(new DetailAdapterItem
			{
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.Address),
				Value = openItem.Customer.DsAddress
			});
			// A blank or whitespace agent is shown as "-".
			listToAdd.Add(new DetailAdapterItem
			{
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.ResponsiblePerson),
				Value = string.IsNullOrWhiteSpace(openItem.DsAgent) ?  "-" : openItem.DsAgent
			});
			// The boolean flag is shown as a localized yes or no string.
			listToAdd.Add(new DetailAdapterItem
			{
				Title = ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.YapmamaIlkeAciklama),
				Value = openItem.FlAllowCorrection ? ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.Yes) : ZenviRo.Droid.Library.Global.Context.GetString(Resource.String.No)
			});
			return listToAdd;
		}

		/// <summary>
		/// The row count is fixed by the list built in the constructor.
		/// </summary>
		public override int ItemCount
		{
			get
			{
				return this.Descriptions.Count;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			var desc = this.Descriptions[position];
			var viewHolder = (holder as ItemViewHolder);
			viewHolder.txvDescription.Text = desc.Title;
			viewHolder.txvValue.Text = desc.Value;
			// Label and value cells use different colors, and each alternates by whether the
			// position is even or odd.
			viewHolder.txvDescription.SetBackgroundColor(Color.ParseColor(position % 2 == 0 ? "#1D98CD" : "#038BC6"));
			viewHolder.txvValue.SetBackgroundColor(Color.ParseColor(position % 2 == 0 ? "#4D5966" : "#394755"));
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			var row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RowCashCollectionOpenItemDetail, parent, false);
			var itemHolder = new ItemViewHolder(row);
			return itemHolder;
		}

		/// <summary>
		/// A plain title and value pair for one detail row.
		/// </summary>
		[Serializable]
		class DetailAdapterItem
		{
			public string Title { get; set; }

			public string Value { get; set; }

			public DetailAdapterItem()
			{
			}
		}


		/// <summary>
		/// Looks up the row's views once when it is inflated, so binding only sets text and colors.
		/// </summary>
		class ItemViewHolder : RecyclerView.ViewHolder
		{
			public LinearLayout llItem{get;set;}
			public TextView txvDescription { get; set; }
			public TextView txvValue { get; set; }

			public ItemViewHolder(View view) : base(view)
			{
				this.llItem = view.FindViewById<LinearLayout>(Resource.Id.llItem);
				this.txvDescription = view.FindViewById<TextView>(Resource.Id.txvDescription);
				this.txvValue = view.FindViewById<TextView>(Resource.Id.txvValue);
			}
		}
	}
}
