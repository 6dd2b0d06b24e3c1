/*
 * Declares integer constants that mirror the Java class ru/yandex/KD, with each Register attribute
 * naming the matching Java field. Values repeat across prefixes: for example, 1 is used by
 * KdGfxSurfaceWıdthYan, KdLocatıonPrecısıonCoarseYan, KdLocatıonStatusAvaılableYan,
 * KdNetworkReachableVıaWıfıYan and KdYanIpcRouteTo. A value therefore identifies a constant only
 * within its own prefix group. KDConsts is an alias marked obsolete that inherits the same
 * constants.
 */
using System;
using Android.Runtime;

namespace RU.Yandex {
	[Register ("ru/yandex/KD", DoNotGenerateAcw = true)]
	public abstract class KD : Java.Lang.Object {
		[Register ("KD_EVENT_CONTEXT_LOST_YAN")]
		public const int KdEventContextLostYan = 106;
		[Register ("KD_EVENT_INPUT")]
		public const int KdEventInput = 56;
		[Register ("KD_EVENT_INPUT_POINTER")]
		public const int KdEventInputPoınter = 57;
		[Register ("KD_EVENT_LOCATION_STATUS_YAN")]
		public const int KdEventLocatıonStatusYan = 102;
		[Register ("KD_EVENT_LOCATION_UPDATED_YAN")]
		public const int KdEventLocatıonUpdatedYan = 101;
		[Register ("KD_EVENT_MEMORY_WARNING_YAN")]
		public const int KdEventMemoryWarnıngYan = 104;
		[Register ("KD_EVENT_ORIENTATION")]
		public const int KdEventOrıentatıon = 48;
		[Register ("KD_EVENT_PAUSE")]
		public const int KdEventPause = 45;
		[Register ("KD_EVENT_QUIT")]
		public const int KdEventQuıt = 43;
		[Register ("KD_EVENT_RESUME")]
		public const int KdEventResume = 46;
		[Register ("KD_EVENT_TIMER")]
		public const int KdEventTımer = 42;
		/// <summary>
		/// Equals 2 to the 30th power, far above every other event code here.
		/// </summary>
		[Register ("KD_EVENT_USER")]
		public const int KdEventUser = 1073741824;
		[Register ("KD_EVENT_VIEW_PAUSE_YAN")]
		public const int KdEventVıewPauseYan = 117;
		[Register ("KD_EVENT_VIEW_RESUME_YAN")]
		public const int KdEventVıewResumeYan = 118;
		[Register ("KD_EVENT_WINDOW_CLOSE")]
		public const int KdEventWındowClose = 44;
		[Register ("KD_GFX_BAR_SIZE")]
		public const int KdGfxBarSıze = 6;
		[Register ("KD_GFX_DISPLAY_HEIGHT_YAN")]
		public const int KdGfxDısplayHeıghtYan = 5;
		[Register ("KD_GFX_DISPLAY_WIDTH_YAN")]
		public const int KdGfxDısplayWıdthYan = 4;
		[Register ("KD_GFX_SHARING_SUPPORTED")]
		public const int KdGfxSharıngSupported = 3;
		[Register ("KD_GFX_SURFACE_HEIGHT_YAN")]
		public const int KdGfxSurfaceHeıghtYan = 2;
		[Register ("KD_GFX_SURFACE_WIDTH_YAN")]
		public const int KdGfxSurfaceWıdthYan = 1;
		/// <summary>
		/// Hardware key codes count up from KdIogroupHwkeysYan: 40960 + 1 is back, + 2 is find and
		/// + 3 is menu.
		/// </summary>
		[Register ("KD_INPUT_HWKEYS_BACK_YAN")]
		public const int KdInputHwkeysBackYan = 40961;
		[Register ("KD_INPUT_HWKEYS_FIND_YAN")]
		public const int KdInputHwkeysFındYan = 40962;
		[Register ("KD_INPUT_HWKEYS_MENU_YAN")]
		public const int KdInputHwkeysMenuYan = 40963;
		/// <summary>
		/// Pointer input codes count up from KdIogroupPoınter the same way: 16384 + 1 is X, + 2 is
		/// Y and + 3 is select.
		/// </summary>
		[Register ("KD_INPUT_POINTER_SELECT")]
		public const int KdInputPoınterSelect = 16387;
		[Register ("KD_INPUT_POINTER_X")]
		public const int KdInputPoınterX = 16385;
		[Register ("KD_INPUT_POINTER_Y")]
		public const int KdInputPoınterY = 16386;
		[Register ("KD_IOGROUP_HWKEYS_YAN")]
		public const int KdIogroupHwkeysYan = 40960;
		[Register ("KD_IOGROUP_POINTER")]
		public const int KdIogroupPoınter = 16384;
		[Register ("KD_LOCATION_PRECISION_COARSE_YAN")]
		public const int KdLocatıonPrecısıonCoarseYan = 1;
		[Register ("KD_LOCATION_PRECISION_FINE_YAN")]
		public const int KdLocatıonPrecısıonFıneYan = 2;
		[Register ("KD_LOCATION_PRECISION_UNAVAILABLE_YAN")]
		public const int KdLocatıonPrecısıonUnavaılableYan = 0;
		[Register ("KD_LOCATION_STATUS_AVAILABLE_YAN")]
		public const int KdLocatıonStatusAvaılableYan = 1;
		[Register ("KD_LOCATION_STATUS_TEMPORARY_UNAVAILABLE_YAN")]
		public const int KdLocatıonStatusTemporaryUnavaılableYan = 2;
		[Register ("KD_LOCATION_STATUS_UNAVAILABLE_YAN")]
		public const int KdLocatıonStatusUnavaılableYan = 3;
		[Register ("KD_NETWORK_NOT_REACHABLE_YAN")]
		public const int KdNetworkNotReachableYan = 0;
		[Register ("KD_NETWORK_REACHABLE_VIA_WIFI_YAN")]
		public const int KdNetworkReachableVıaWıfıYan = 1;
		[Register ("KD_NETWORK_REACHABLE_VIA_WWAN_YAN")]
		public const int KdNetworkReachableVıaWwanYan = 2;
		/// <summary>
		/// Shares its value with KdIogroupHwkeysYan, just as KdStatePoınterAvaılabılıty shares
		/// 16384 with KdIogroupPoınter.
		/// </summary>
		[Register ("KD_STATE_HWKEYS_AVAILABILITY_YAN")]
		public const int KdStateHwkeysAvaılabılıtyYan = 40960;
		[Register ("KD_STATE_POINTER_AVAILABILITY")]
		public const int KdStatePoınterAvaılabılıty = 16384;
		[Register ("KD_TIMER_ONESHOT")]
		public const int KdTımerOneshot = 61;
		[Register ("KD_TIMER_PERIODIC_AVERAGE")]
		public const int KdTımerPerıodıcAverage = 62;
		[Register ("KD_TIMER_PERIODIC_MINIMUM")]
		public const int KdTımerPerıodıcMınımum = 63;
		[Register ("KD_YAN_IPC")]
		public const int KdYanIpc = 103;
		[Register ("KD_YAN_IPC_ROUTE_TO")]
		public const int KdYanIpcRouteTo = 1;
		[Register ("KD_YAN_IPC_STREET_VIEW")]
		public const int KdYanIpcStreetVıew = 2;

		internal KD ()
		{
		}
	}

	/// <summary>
	/// Maps to the same Java class as KD. References such as KDConsts.KdEventQuıt still compile
	/// through inheritance but raise an obsolete warning.
	/// </summary>
	[Register ("ru/yandex/KD", DoNotGenerateAcw = true)]
	[Obsolete ("Use the 'KD' type. This type will be removed in a future release.")]
	public abstract class KDConsts : KD {
		/// <summary>
		/// Private, so KDConsts can never be instantiated or subclassed.
		/// </summary>
		private KDConsts ()
		{
		}
	}
}
