/*
 * Lists audit details in a grid-like RecyclerView whose first row is a header of column titles,
 * followed by one row per AuditDetail. Adapter positions are one ahead of DataList indexes.
 * Binding, ids and both click events step back over the header, so ItemClicked and ItemLongPressed
 * carry a DataList index, and -1 for the header. Each data row's text colour comes from its match
 * result and flags, and its photo icon turns red when any of its photos is unsent.
 * GetItemAtPosition expects the same shifted index the events give.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MEM;

namespace ZenviRo.Droid.Adapters
{
	public class MemAuditListAdapter : RecyclerView.Adapter
	{
		/// <summary>
		/// Both events carry the tapped row's DataList index, which is its adapter position minus
		/// one.
		/// </summary>
		public event EventHandler<int> ItemClicked;
		public event EventHandler<int> ItemLongPressed;

		Android.Content.Context AdapterContext { get; set; }
		List<AuditDetail> DataList { get; set; }

		/// <summary>
		/// Holds the item of the most recent data-row bind and is overwritten on every such bind.
		/// </summary>
		AuditDetail SelectedItem { get; set; }
		LayoutInflater Inflater { get; set; }

		HolderItem holder { get; set; }

		private MemAuditListAdapter() : base()
		{
		}

		public MemAuditListAdapter(Android.Content.Context _adapterContenxt, List<AuditDetail> _dataList)
		{
			AdapterContext = _adapterContenxt;
			DataList = _dataList;
			Inflater = LayoutInflater.FromContext(AdapterContext);
		}

		/// <summary>
		/// The extra row is the header at position 0, so an empty list still shows the header.
		/// </summary>
		public override int ItemCount => DataList.Count + 1;

		/// <summary>
		/// Takes a DataList index as given by the click events, not an adapter position. The
		/// header's index, -1, returns null.
		/// </summary>
		public AuditDetail GetItemAtPosition(int position)
		{
			if (position == -1)
				return null;

			return DataList[position];
		}

		public override long GetItemId(int position)
		{
			// Shifts the adapter position by the header offset used in binding; the header row
			// has no id. An IdAuditDetail of null gives id 0.
			if (position == 0)
				return RecyclerView.NoId;

			return DataList[position - 1].IdAuditDetail ?? 0;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			var holderItem = holder as HolderItem;
			var textColor = Color.White;

			// Resets the image and every cell background before branching, because a recycled
			// holder may last have shown the header's colours or a data row's red camera icon.
			holderItem.ivPhotoIcon.SetImageResource(Resource.Drawable.GridBackGround);
			holderItem.ivPhotoIcon.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtStatus.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtBarcodeRead.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtModel.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtRecordedModel.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtLogo.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtRecordedLogo.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtSerial.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtRecordedSerial.SetBackgroundResource(Resource.Drawable.GridBackGround);
			holderItem.txtComment.SetBackgroundResource(Resource.Drawable.GridBackGround);

			// Header row: column titles on backgrounds that alternate between the dark and light
			// grid colours, with the white text set at the start.
			if (position == 0)
			{
				var headerBackgroundColor = AdapterContext.Resources.GetColor(Resource.Color.DarkGrid);
				var dataBackGroundColor = AdapterContext.Resources.GetColor(Resource.Color.LightGrid);

				holderItem.ivPhotoIcon.SetBackgroundColor(dataBackGroundColor);

				holderItem.txtStatus.Text = AdapterContext.GetString(Resource.String.Problem);
				holderItem.txtStatus.SetBackgroundColor(headerBackgroundColor);

				holderItem.txtBarcodeRead.Text = AdapterContext.GetString(Resource.String.BarcodeRead);
				holderItem.txtBarcodeRead.SetBackgroundColor(dataBackGroundColor);

				holderItem.txtModel.Text = AdapterContext.GetString(Resource.String.Model);
				holderItem.txtModel.SetBackgroundColor(headerBackgroundColor);

				holderItem.txtRecordedModel.Text = AdapterContext.GetString(Resource.String.RecordedModel);
				holderItem.txtRecordedModel.SetBackgroundColor(dataBackGroundColor);

				holderItem.txtLogo.Text = AdapterContext.GetString(Resource.String.Placement);
				holderItem.txtLogo.SetBackgroundColor(headerBackgroundColor);

				holderItem.txtRecordedLogo.Text = AdapterContext.GetString(Resource.String.RecordedPlacement);
				holderItem.txtRecordedLogo.SetBackgroundColor(dataBackGroundColor);

				holderItem.txtSerial.Text = AdapterContext.GetString(Resource.String.Serial);
				holderItem.txtSerial.SetBackgroundColor(headerBackgroundColor);

				holderItem.txtRecordedSerial.Text = AdapterContext.GetString(Resource.String.RecordedSerial);
				holderItem.txtRecordedSerial.SetBackgroundColor(dataBackGroundColor);

				holderItem.txtComment.Text = AdapterContext.GetString(Resource.String.Comment);
				holderItem.txtComment.SetBackgroundColor(headerBackgroundColor);
			}
			else
			{
				// Steps back over the header, so adapter position 1 shows DataList[0].
				var innerPosition = position - 1;
				this.SelectedItem = this.DataList[innerPosition];

				// Green when a result is recorded and it is not NoMatch. Otherwise gray when the
				// detail is off route, not valid or not scan-mandatory, else white. For example,
				// IdResult null, FlOffRoute false, Valid true and FlScanMandatory true gives
				// white.
				if (SelectedItem.IdResult != null && SelectedItem.IdResult != (long)ResultsList.NoMatch)
					textColor = Color.Green;
				else
					textColor = (SelectedItem.FlOffRoute || !SelectedItem.Valid || !SelectedItem.FlScanMandatory)
					            ? Color.Gray
					            : Color.White;

				// Marks the row with a red camera when at least one photo has VrFlSent false.
				// Otherwise the reset image stays.
				if (SelectedItem.AuditPhotos.Any(ap => ap.VrFlSent == false))
					holderItem.ivPhotoIcon.SetImageResource(Resource.Drawable.CameraIconRed);

				holderItem.txtStatus.Text = SelectedItem.DsProblem;
				holderItem.txtBarcodeRead.Text = SelectedItem.DsBarcodeActual;
				holderItem.txtModel.Text = SelectedItem.DsModel;
				holderItem.txtRecordedModel.Text = SelectedItem.DsModelActual;
				holderItem.txtLogo.Text = SelectedItem.DsLogoType;
				holderItem.txtRecordedLogo.Text = SelectedItem.DsLogoTypeActual;
				holderItem.txtSerial.Text = SelectedItem.DsSerial;
				holderItem.txtRecordedSerial.Text = SelectedItem.DsSerialActual;
				holderItem.txtComment.Text = SelectedItem.DsComment;
			}

			// Applied to header and data rows alike, so each bind overwrites the colour left from
			// the holder's previous row.
			holderItem.txtStatus.SetTextColor(textColor);
			holderItem.txtBarcodeRead.SetTextColor(textColor);
			holderItem.txtModel.SetTextColor(textColor);
			holderItem.txtRecordedModel.SetTextColor(textColor);
			holderItem.txtLogo.SetTextColor(textColor);
			holderItem.txtRecordedLogo.SetTextColor(textColor);
			holderItem.txtSerial.SetTextColor(textColor);
			holderItem.txtRecordedSerial.SetTextColor(textColor);
			holderItem.txtComment.SetTextColor(textColor);

		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			// Handlers are attached once per holder here rather than on bind, so recycling does
			// not stack them.
			View itemView = LayoutInflater.From(parent.Context).
			                Inflate(Resource.Layout.AuditDetailsSyncRowItem, parent, false);

			var holder = new HolderItem(itemView);

			// AdapterPosition is read at event time, so the index matches the row's current place.
			// A long press on the header yields -1.
			holder.ItemView.LongClick += (s, e) =>
			{
				ItemLongPressed?.Invoke(s, holder.AdapterPosition - 1);
			};

			holder.ItemView.Click += (s, e) =>
			{
				ItemClicked?.Invoke(s, holder.AdapterPosition - 1);
			};

			return holder;
		}

		private class HolderItem : RecyclerView.ViewHolder
		{
			public ImageView ivPhotoIcon { get; set; }
			public TextView txtStatus { get; set; }
			public TextView txtBarcodeRead { get; set; }
			public TextView txtModel { get; set; }
			public TextView txtRecordedModel { get; set; }
			public TextView txtLogo { get; set; }
			public TextView txtRecordedLogo { get; set; }
			public TextView txtSerial { get; set; }
			public TextView txtRecordedSerial { get; set; }
			public TextView txtComment { get; set; }
			public HolderItem(View itemView) : base(itemView)
			{
				ivPhotoIcon = itemView.FindViewById<ImageView>(Resource.Id.ivPhotoIcon);
				txtStatus = itemView.FindViewById<TextView>(Resource.Id.txtStatus);
				txtBarcodeRead = itemView.FindViewById<TextView>(Resource.Id.txtBarcodeRead);
				txtModel = itemView.FindViewById<TextView>(Resource.Id.txtModel);
				txtRecordedModel = itemView.FindViewById<TextView>(Resource.Id.txtRecordedModel);
				txtLogo = itemView.FindViewById<TextView>(Resource.Id.txtLogo);
				txtRecordedLogo = itemView.FindViewById<TextView>(Resource.Id.txtRecordedLogo);
				txtSerial = itemView.FindViewById<TextView>(Resource.Id.txtSerial);
				txtRecordedSerial = itemView.FindViewById<TextView>(Resource.Id.txtRecordedSerial);
				txtComment = itemView.FindViewById<TextView>(Resource.Id.txtComment);
			}
		}
	}
}
