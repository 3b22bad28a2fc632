#pragma warning disable 1591

namespace Move.EvApp.Mobile.Droid {
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int sliding_tabs = 2131296256;
			
			public const int toolbar = 2131296257;
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			public const int Tabbar = 2131427328;
			
			public const int Toolbar = 2131427329;
			
			private Layout() {
			}
		}
	}
}
#pragma warning restore 1591
