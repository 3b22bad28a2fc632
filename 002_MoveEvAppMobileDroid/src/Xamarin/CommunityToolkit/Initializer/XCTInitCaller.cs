using Android.Content;
using Xamarin.CommunityToolkit.Helpers;

#nullable disable
namespace Xamarin.CommunityToolkit.Initializer
{
    internal sealed class XCTInitCaller
    {
#nullable enable
        /// <summary>
        /// Calls the toolkit's Init so its platform setup runs before the toolkit is used.
        /// </summary>
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
