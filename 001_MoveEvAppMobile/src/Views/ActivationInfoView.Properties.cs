/*
 * Declares three bindable nullable-bool properties for ActivationInfoView, each binding two-way so
 * changes made on the view flow back to the bound source.
 */
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Views
{
    public partial class ActivationInfoView : ScrollView
    {
        /// <summary>
        /// A null default lets a binding keep "not yet known" apart from true or false.
        /// </summary>
        public static readonly BindableProperty ValidSubscriptionProperty = BindableProperty.Create(nameof(ValidSubscription), typeof(bool?), typeof(ActivationInfoView), null, BindingMode.TwoWay);

        public static readonly BindableProperty HasCameraAccessProperty = BindableProperty.Create(nameof(HasCameraAccess), typeof(bool?), typeof(ActivationInfoView), null, BindingMode.TwoWay);

        public static readonly BindableProperty IsSessionPageProperty = BindableProperty.Create(nameof(IsSessionPage), typeof(bool?), typeof(ActivationInfoView), null, BindingMode.TwoWay);
    }
}
