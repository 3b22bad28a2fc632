#pragma warning disable 1591

namespace Move.EvApp.Mobile.Droid {
    /// <summary>
    ///  Helper class that allows access to assets
    ///  Auto-generated file, do not modify.
    /// </summary>
    public partial class Resource {
        public partial class Style {
            
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
