/*
 * Gives callers an instance method that runs the Community Toolkit's XCT.Init.
 */
using Android.Content;
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
