/*
 * Builds a NormalCodeViewModel from the constructor arguments and binds it to the page. The page
 * asks the view model to load when it appears and to unload when it disappears, and it shows the
 * Shell navigation bar while hiding the tab bar.
 */
using StringConverter.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace StringConverter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NormalCodePage : ContentPage
    {
        public NormalCodePage(int functionCode, bool isEncoded, Models.History history = null)
        {
            InitializeComponent();
            // The view model gets this page's Navigation object. History stays null unless the
            // caller passes one.
            BindingContext = new NormalCodeViewModel { Navigation = Navigation, FunctionCode = functionCode, IsEncoded = isEncoded, History = history };
        }

        protected override void OnAppearing()
        {
            (BindingContext as BaseViewModel).OnLoadAsync();
            // These Shell settings apply only to this page.
            Shell.SetNavBarIsVisible(this, true);
            Shell.SetTabBarIsVisible(this, false);
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            (BindingContext as BaseViewModel).UnLoadAsync();

            base.OnDisappearing();
        }
    }
}
