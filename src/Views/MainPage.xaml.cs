using StringConverter.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace StringConverter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Main screen; its view model gets this page's Navigation so it can push further screens.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            // Navigation is set before BindingContext, so bindings never see a model without
            // navigation.
            var model = new MainViewModel() { Navigation = this.Navigation };
            BindingContext = model;
        }
    }
}
