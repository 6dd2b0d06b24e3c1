using System;
using System.Globalization;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The app's parameters (Global.Parameters): the back end's address and the transfer state are
	/// kept in preferences; the login token lives for the session; the rest comes from the back end
	/// with the data (table APP_PARAMETER, one row).
	/// </summary>
	public class GlobalParameters
	{
		public string WebServiceUrl
		{
			get { return Preferences.GetString(nameof(WebServiceUrl)); }
			set { Preferences.Set(nameof(WebServiceUrl), value); }
		}

		public string LoggedInToken { get; set; }

		/// <summary>
		/// The state of the last transfer; a data set received and not yet confirmed keeps the user on
		/// the sync screen.
		/// </summary>
		public TransferStatusses TransferStatus
		{
			get
			{
				return Enum.TryParse(Preferences.GetString(nameof(TransferStatus)), out TransferStatusses status) ? status : TransferStatusses.Completed;
			}
			set { Preferences.Set(nameof(TransferStatus), value.ToString()); }
		}
	
		/// <summary>The server's time at the last transfer, as the server wrote it.</summary>
		public string DsLastSyncServerTime
		{
			get { return Preferences.GetString(nameof(DsLastSyncServerTime)); }
			set { Preferences.Set(nameof(DsLastSyncServerTime), value); }
		}

		/// <summary>The device's elapsed realtime when DsLastSyncServerTime was read.</summary>
		public long MtServerElapsedRealtime
		{
			get { return long.TryParse(Preferences.GetString(nameof(MtServerElapsedRealtime)), out long value) ? value : 0; }
			set { Preferences.Set(nameof(MtServerElapsedRealtime), value.ToString(CultureInfo.InvariantCulture)); }
		}

		public int? IdMapProvider => Read<int?>("ID_MAP_PROVIDER");

		public decimal? MtVisitDistanceLimitation => Read<decimal?>("MT_VISIT_DISTANCE_LIMITATION");

		public int? MtMinCertifiedCustomer => Read<int?>("MT_MIN_CERTIFIED_CUSTOMER");

		public long? MtCashOrderLimit => Read<long?>("MT_CASH_ORDER_LIMIT");

		public bool FlShowStockCountingFirst => Read<bool?>("FL_SHOW_STOCK_COUNTING_FIRST") ?? false;

		public string DsCurrencyCode => Read<string>("DS_CURRENCY_CODE");

		public string DsHomeCurrency => Read<string>("DS_HOME_CURRENCY");

		/// <summary>
		/// The parameter's value from the back end's parameter row, read once per session (the cache
		/// is emptied when new data arrives); null before the first transfer.
		/// </summary>
		static T Read<T>(string column) => (T)DbMapper.FromDb(AppCache.Get("Parameter." + column, () =>
		{
			using (SqliteCommand command = DbUtils.SfaDb.GetSqlStringCommand("SELECT * FROM APP_PARAMETER LIMIT 1"))
			using (SqliteDataReader reader = command.ExecuteReader())
				return reader.Read() ? reader[column] : null;
		}), typeof(T));
	}
}
