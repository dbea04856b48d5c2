/*
 * Shows a Shell page whose view model is configured from the constructor arguments and set as the
 * binding context; appearing and disappearing pass load and unload calls to that view model and
 * switch the Shell bars.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using StringConverter.ViewModels;
using StringConverter.Models;
namespace StringConverter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordCodePage : ContentPage
    {

        public PasswordCodePage(int functionCode, bool isEncoded, History history = null)
        {
            InitializeComponent();
            PasswordCodeViewModel model = new PasswordCodeViewModel();
            // The view model gets this page's navigation so it can move between pages itself.
            model.Navigation = Navigation;
            model.FunctionCode = functionCode;
            model.IsEncoded = isEncoded;
            model.History = history;
            BindingContext = model;
        }

        protected override void OnAppearing()
        {
            ((BaseViewModel)this.BindingContext).OnLoadAsync();
            // Shows the navigation bar and hides the tab bar while this page is displayed.
            Shell.SetNavBarIsVisible(this, true);
            Shell.SetTabBarIsVisible(this, false);
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            ((BaseViewModel)this.BindingContext).UnLoadAsync();
            base.OnDisappearing();
        }
    }
}
