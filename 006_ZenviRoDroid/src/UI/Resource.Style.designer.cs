#pragma warning disable 1591

namespace ZenviRo.Droid {
	
	
	public partial class Resource {
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}

			// aapt resource value: 0x7F0E0000
			public const int ExecutionSheetTheme = 2131623936;

			// aapt resource value: 0x7F0E0001
			public const int InputDialogStyle = 2131623937;

			// aapt resource value: 0x7F0E0002
			public const int Theme_FullscreenDialog = 2131623938;

			// aapt resource value: 0x7F0E0003
			public const int ActionSheetStyle = 2131623939;

			// aapt resource value: 0x7F0E0004
			public const int AppTheme_Dialog = 2131623940;

			// aapt resource value: 0x7F0E0005
			public const int Base_TextAppearance_AppCompat_Small = 2131623941;

			// aapt resource value: 0x7F0E0006
			public const int CustomToolbarSubTitleStyle_Black = 2131623942;

			// aapt resource value: 0x7F0E0007
			public const int CustomToolbarTitleStyle_Black = 2131623943;

			// aapt resource value: 0x7F0E0008
			public const int CustomersToolbarTextSubtitle = 2131623944;

			// aapt resource value: 0x7F0E0009
			public const int CustomersToolbarTextTitle = 2131623945;

			// aapt resource value: 0x7F0E000A
			public const int DialogFragmentTheme = 2131623946;

			// aapt resource value: 0x7F0E000B
			public const int DialogTransparentOverlay = 2131623947;

			// aapt resource value: 0x7F0E000C
			public const int DialogWhiteBackground = 2131623948;

			// aapt resource value: 0x7F0E000D
			public const int EditText_ToolbarTitle = 2131623949;

			// aapt resource value: 0x7F0E000E
			public const int FullscreenDialog = 2131623950;

			// aapt resource value: 0x7F0E000F
			public const int MyTextAppearance_TradeActivity = 2131623951;

			// aapt resource value: 0x7F0E0010
			public const int RobotoCondensedRegularSubtitleAppbar = 2131623952;

			// aapt resource value: 0x7F0E0011
			public const int StyleToolbarText = 2131623953;

			// aapt resource value: 0x7F0E0012
			public const int SubTitleAppearence = 2131623954;

			// aapt resource value: 0x7F0E0013
			public const int SubtitleTextStyle = 2131623955;

			// aapt resource value: 0x7F0E0014
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131623956;

			// aapt resource value: 0x7F0E0015
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131623957;

			// aapt resource value: 0x7F0E0016
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131623958;

			// aapt resource value: 0x7F0E0017
			public const int TextAppearance_MainToolbar_Subtitle = 2131623959;

			// aapt resource value: 0x7F0E0018
			public const int TextAppearance_MainToolbar_Title = 2131623960;

			// aapt resource value: 0x7F0E0019
			public const int TextAppearance_Support_Material3_WhiteToolbarSubtitle_Medium = 2131623961;

			// aapt resource value: 0x7F0E001A
			public const int TextAppearance_Support_Material3_WhiteToolbarTitle_Medium = 2131623962;

			// aapt resource value: 0x7F0E001B
			public const int TextAppearance_ToolbarSubTitle = 2131623963;

			// aapt resource value: 0x7F0E001C
			public const int TextAppearance_ToolbarTitle = 2131623964;

			// aapt resource value: 0x7F0E001D
			public const int TextView_Robot_Light_White22pt = 2131623965;

			// aapt resource value: 0x7F0E001E
			public const int TextView_Robot_Light_White38pt = 2131623966;

			// aapt resource value: 0x7F0E001F
			public const int Theme_CyrivexMobile_Dialog = 2131623967;

			// aapt resource value: 0x7F0E0020
			public const int ToolBar_SubTitle_Red = 2131623968;

			// aapt resource value: 0x7F0E0021
			public const int ToolbarCashCollectionSubTitleTextStyle = 2131623969;

			// aapt resource value: 0x7F0E0022
			public const int ToolbarCashCollectionTitleTextStyle = 2131623970;

			// aapt resource value: 0x7F0E0023
			public const int ToolbarSubTitle = 2131623971;

			// aapt resource value: 0x7F0E0024
			public const int ToolbarSubTitleAppearanceOnRed = 2131623972;

			// aapt resource value: 0x7F0E0025
			public const int ToolbarSubTitleTextAppearance = 2131623973;

			// aapt resource value: 0x7F0E0026
			public const int ToolbarSubTitleTextApperance = 2131623974;

			// aapt resource value: 0x7F0E0027
			public const int ToolbarSubTitle_PrimaryColor = 2131623975;

			// aapt resource value: 0x7F0E0028
			public const int ToolbarSubtitleTextAppearance = 2131623976;

			// aapt resource value: 0x7F0E0029
			public const int ToolbarTitle = 2131623977;

			// aapt resource value: 0x7F0E002A
			public const int ToolbarTitleAppearance = 2131623978;

			// aapt resource value: 0x7F0E002B
			public const int ToolbarTitleTextAppearance = 2131623979;

			// aapt resource value: 0x7F0E002C
			public const int TradeEquipmentToolbarSubTitleTextAppearance = 2131623980;
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7F050000
			public const int file_provider_paths = 2131099648;
			
			// aapt resource value: 0x7F050001
			public const int ymk_map_layers = 2131099649;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
