using StringConverter.Views;
using Xamarin.Forms;

namespace StringConverter
{
    public class App : Application
    {
        public App()
        {
            MainPage = new AppShell();
        }
    }

    /// <summary>
    /// The app's frame: a tab bar whose tabs each hold a navigation stack.
    /// </summary>
    public class AppShell : Shell
    {
        public AppShell()
        {
            var tabs = new TabBar();
            tabs.Items.Add(new ShellContent { Title = "Convert", Content = new MainPage() });
            tabs.Items.Add(new ShellContent { Title = "History", Content = new HistoryPage() });
            Items.Add(tabs);
        }
    }
}
