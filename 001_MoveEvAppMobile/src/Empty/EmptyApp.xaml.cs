/*
 * Builds the app's main page by passing the bundle and XAML-loaded resources to App.Start, with a
 * factory for EmptyPage.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Empty {

	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class EmptyApp : Application
    {
		public EmptyApp (IBundle bundle)
		{
#pragma warning disable CS0612 // Type or member is obsolete
			InitializeComponent ();
#pragma warning restore CS0612 // Type or member is obsolete
			// Runs after InitializeComponent so that Resources already holds the XAML-defined
			// entries.
			MainPage = App.Start(bundle, this.Resources, () => new EmptyPage());
		}
	}
}
