#pragma warning disable 1591

namespace Move.EvApp.Mobile.Droid {
	
	
	/// <summary>
	///  The ids of the app's Android resources.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

		private Resource() {
		}
		
		public partial class Styleable {
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			public const int file_provider_paths = 2131755008;
			static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
			
			private Xml() {
			}
			
			public const int image_share_filepaths = 2131755009;
			public const int standalone_badge = 2131755010;
			public const int standalone_badge_gravity_bottom_end = 2131755011;
			public const int standalone_badge_gravity_bottom_start = 2131755012;
			public const int standalone_badge_gravity_top_start = 2131755013;
			public const int standalone_badge_offset = 2131755014;
			
			public const int xamarin_essentials_fileprovider_file_paths = 2131755015;
		}
	}
}
#pragma warning restore 1591
