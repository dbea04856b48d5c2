using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace StringConverter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// InitializeComponent must run first; before it, markup-declared child views are null.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
