// A stand-in for the phone's platform and its screen: no Android or iOS platform runs here, so
// this class does the platform's part for the real App and shows its pages as text.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using StringConverter.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace StringConverter.Host
{
    public class Phone : SynchronizationContext, IPlatformServices, ISystemResourcesProvider
    {
        private readonly BlockingCollection<Action> mainLoop = new BlockingCollection<Action>();
        private int operations;
        private Page shownPage;

        /// <summary>
        /// Starts the app as a phone's platform would, on the calling thread as its main thread.
        /// </summary>
        public Phone()
        {
            SetSynchronizationContext(this);
            Device.PlatformServices = this;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(this);
            App = new App();
            Settle();
        }

        public App App { get; }

        private Shell Shell => (Shell)App.MainPage;

        /// <summary>
        /// The current page as text: the tabs while the tab bar shows, then each item, numbered.
        /// </summary>
        public string Screen
        {
            get
            {
                var screen = new StringBuilder();
                int number = 0;
                foreach (Element item in Items())
                {
                    screen.Append($"{++number}. ").AppendLine(Describe(item));
                }
                return screen.ToString();
            }
        }

        /// <summary>
        /// Takes one line: "N" taps item N, "N text" types text into item N, "back" goes back.
        /// Then lets the app's pending work finish. The calling thread is the main thread.
        /// </summary>
        public void Send(string line)
        {
            SetSynchronizationContext(this);
            string[] parts = line.Split(new[] { ' ' }, 2);
            List<Element> items = Items();
            if (line == "back")
            {
                Shell.Navigation.PopAsync();
            }
            else if (int.TryParse(parts[0], out int number) && number >= 1 && number <= items.Count)
            {
                Element item = items[number - 1];
                if (parts.Length > 1 && item is InputView input)
                {
                    input.Text = parts[1];
                }
                else if (parts.Length == 1)
                {
                    Tap(item);
                }
            }
            Settle();
        }

        private void Tap(Element item)
        {
            switch (item)
            {
                case ShellSection tab:
                    Shell.CurrentItem.CurrentItem = tab;
                    break;
                case Button button:
                    button.SendClicked();
                    break;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    break;
                case View view:
                    // A tap on a view without a gesture of its own reaches the nearest view around it that has one.
                    while (view.GestureRecognizers.Count == 0 && view.Parent is View parent)
                    {
                        view = parent;
                    }
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                    {
                        tap.SendTapped(view);
                    }
                    break;
            }
        }

        private static string Describe(Element item)
        {
            switch (item)
            {
                case ShellSection tab:
                    return $"tab {tab.Title}";
                case Label label:
                    return $"label {label.Text}";
                case Button button:
                    return $"button {button.Text}";
                case ImageButton imageButton:
                    return $"image {(imageButton.Source as FileImageSource)?.File}";
                case EditEntry editor when editor.BorderColor != Color.Default:
                    return $"text [{editor.Placeholder}] {editor.Text} (border {editor.BorderColor.ToHex()})";
                default:
                    var input = (InputView)item;
                    return $"text [{input.Placeholder}] {input.Text}";
            }
        }

        private List<Element> Items()
        {
            var items = new List<Element>();
            if (Shell.GetTabBarIsVisible(Shell.CurrentPage))
            {
                items.AddRange(Shell.CurrentItem.Items);
            }
            AddItems(Shell.CurrentPage, items);
            return items;
        }

        private static void AddItems(Element element, List<Element> items)
        {
            if (element is Label || element is Button || element is ImageButton || element is InputView)
            {
                items.Add(element);
            }
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                AddItems(child, items);
            }
        }

        /// <summary>
        /// Runs the work posted to the main thread until the app has been quiet for a moment, and
        /// tells a page that it appears or disappears when the current page changes.
        /// </summary>
        private void Settle()
        {
            while (true)
            {
                if (mainLoop.TryTake(out Action work, operations > 0 ? 10000 : 250))
                {
                    work();
                }
                else if (Shell.CurrentPage != shownPage)
                {
                    ((IPageController)shownPage)?.SendDisappearing();
                    shownPage = Shell.CurrentPage;
                    ((IPageController)shownPage).SendAppearing();
                }
                else
                {
                    return;
                }
            }
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            mainLoop.Add(() => callback(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
        }

        public bool IsInvokeRequired => Current != this;

        public void BeginInvokeOnMainThread(Action action) => mainLoop.Add(action);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            return size == NamedSize.Title ? 24 : 16;
        }

        public string RuntimePlatform => "Host";

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Color GetNamedColor(string name) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
