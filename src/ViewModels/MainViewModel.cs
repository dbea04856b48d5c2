using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using StringConverter.Models;
using StringConverter.Views;
using Xamarin.Forms;

namespace StringConverter.ViewModels
{
    public class MainViewModel : BaseViewModel
    {
        private static readonly int[] PasswordCodes = { 9, 10, 11, 12, 13, 14, 25, 26 };
        private static readonly int[] EncodedCodes = { 2, 4, 6, 7, 10, 12, 14, 16, 17, 18, 19, 20, 21, 22, 23, 24, 26, 29, 30 };

        public MainViewModel()
        {
            ClickLabelCommand = new Command<string>(code => OpenAsync(Navigation, int.Parse(code)));
        }

        public ICommand ClickLabelCommand { get; }

        /// <summary>
        /// The one place that chooses the page and direction for a function code, so the main
        /// screen and the History list open a function the same way.
        /// </summary>
        public static Task OpenAsync(INavigation navigation, int functionCode, History history = null)
        {
            bool isEncoded = EncodedCodes.Contains(functionCode);
            Page page = PasswordCodes.Contains(functionCode)
                ? (Page)new PasswordCodePage(functionCode, isEncoded, history)
                : new NormalCodePage(functionCode, isEncoded, history);
            return navigation.PushAsync(page);
        }
    }
}
