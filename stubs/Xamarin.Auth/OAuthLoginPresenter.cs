// Stand-in for Xamarin.Auth's login presenter: instead of a browser tab it shows the portal's
// sign-in form as a modal page, posts it to the authorize address and hands the redirect back.
using System.Linq;
using Xamarin.Forms;

namespace Xamarin.Auth.Presenters
{
    public class OAuthLoginPresenter
    {
        public void Login(Authenticator authenticator)
        {
            var oauth = (OAuth2Authenticator)authenticator;
            var username = new Entry { Placeholder = "Username" };
            var password = new Entry { Placeholder = "Password", IsPassword = true };
            var error = new Label { IsVisible = false };
            var signIn = new Button { Text = "Sign in" };
            var cancel = new Button { Text = "Cancel" };
            var page = new ContentPage
            {
                Title = "Sign in",
                Content = new StackLayout { Children = { username, password, error, signIn, cancel } }
            };
            var navigation = Application.Current.MainPage.Navigation;

            oauth.Completed += async (s, e) =>
            {
                if (navigation.ModalStack.Contains(page)) await navigation.PopModalAsync();
            };
            oauth.Error += (s, e) =>
            {
                error.Text = e.Message;
                error.IsVisible = true;
            };
            signIn.Clicked += async (s, e) => await oauth.SignInAsync(username.Text, password.Text);
            cancel.Clicked += (s, e) => oauth.OnCancelled();

            navigation.PushModalAsync(page);
        }
    }
}
