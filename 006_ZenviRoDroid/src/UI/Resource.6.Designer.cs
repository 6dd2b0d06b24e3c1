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
