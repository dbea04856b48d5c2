/*
 * Builds the main menu page in code as a scrolling list of framed, titled sections of clickable
 * labels. Each label carries a function code and binds its click command to the view model's
 * ClickLabelCommand. The styles go into Resources before any section is built, because AddSection
 * and AddFunction look them up by key.
 */
using StringConverter.Controls;
using StringConverter.Resources;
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
        /// InitializeComponent must run first; before it, markup-declared child views are null.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            BindingContext = new MainViewModel { Navigation = Navigation };
        }

        private void InitializeComponent()
        {
            var titleText = new Style(typeof(Label));
            titleText.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#999") });
            titleText.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Title, typeof(Label)) });
            titleText.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });

            var detailText = new Style(typeof(Label));
            detailText.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#0088CC") });
            detailText.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) });

            var frameStyle = new Style(typeof(Frame));
            frameStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#F5F5F5") });
            frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 12f });

            var resources = new ResourceDictionary();
            resources.Add("titleText", titleText);
            resources.Add("detailText", detailText);
            resources.Add(frameStyle);
            Resources = resources;

            BackgroundColor = Color.White;

            var root = new StackLayout { Margin = new Thickness(20, 5, 20, 30) };

            var encoders = AddSection(root, new Thickness(0, 10), Resource.EncodersDecoders);
            AddFunction(encoders, Resource.Base64Decoder, "1");
            AddFunction(encoders, Resource.Base64Encoder, "2");
            AddFunction(encoders, Resource.HexDecoder, "3");
            AddFunction(encoders, Resource.HexEncoder, "4");
            AddFunction(encoders, Resource.UrlDecoder, "5");
            AddFunction(encoders, Resource.UrlEncoder, "6");
            AddFunction(encoders, Resource.UnicodeEncoder, "7");
            AddFunction(encoders, Resource.UnicodeDecoder, "8");
            AddFunction(encoders, Resource.DecoderCustomPassword, "25");
            AddFunction(encoders, Resource.EncoderCustomPassword, "26");
            AddFunction(encoders, Resource.AESDecoder, "9");
            AddFunction(encoders, Resource.AESEncoder, "10");
            AddFunction(encoders, Resource.DESDecoder, "11");
            AddFunction(encoders, Resource.DESEncoder, "12");
            AddFunction(encoders, Resource.RsaDecoded, "13");
            AddFunction(encoders, Resource.RsaEncoded, "14");
            AddFunction(encoders, Resource.HtmlDecoder, "15");
            AddFunction(encoders, Resource.HtmlEncoder, "16");

            var hashes = AddSection(root, new Thickness(0, 10), Resource.HASHMESSAGE);
            AddFunction(hashes, Resource.MD5Hash, "17");
            AddFunction(hashes, Resource.SHA1Hash, "18");
            AddFunction(hashes, Resource.SHA256Hash, "19");
            AddFunction(hashes, Resource.SHA512Hash, "20");

            var strings = AddSection(root, new Thickness(0, 15), Resource.STRINGFUNCTIONS);
            AddFunction(strings, Resource.ReverseString, "21");
            AddFunction(strings, Resource.UpperCaseString, "22");
            AddFunction(strings, Resource.LowerCaseString, "23");
            AddFunction(strings, Resource.TitleCaseString, "24");
            AddFunction(strings, Resource.TextToBinary, "30");
            AddFunction(strings, Resource.BinaryToText, "31");

            var morse = AddSection(root, new Thickness(0, 15), Resource.Morse);
            AddFunction(morse, Resource.MorseDecoder, "28");
            AddFunction(morse, Resource.MorseEncoder, "29");

            Content = new ScrollView { Content = root };
        }

        private StackLayout AddSection(StackLayout root, Thickness margin, string title)
        {
            var items = new StackLayout();
            items.Children.Add(new LabelExtension
            {
                Style = (Style)Resources["titleText"],
                Text = title
            });

            var section = new StackLayout { Margin = margin };
            // This frame takes the Frame style that was added without a key.
            section.Children.Add(new Frame { Content = items });
            root.Children.Add(section);
            // Returns the inner stack, not the section, so that function labels land inside the
            // frame under the title.
            return items;
        }

        private void AddFunction(StackLayout items, string text, string functionCode)
        {
            var label = new LabelExtension
            {
                Style = (Style)Resources["detailText"],
                Text = text
            };
            // The path resolves against the inherited BindingContext, which is the MainViewModel
            // set in the constructor.
            label.SetBinding(LabelExtension.ClickCommandProperty, new Binding("ClickLabelCommand"));
            // Codes follow no display order; for example, "25" and "26" sit between the Unicode
            // and AES entries.
            label.SetValue(LabelExtension.FunctionCodeProperty, functionCode);
            items.Children.Add(label);
        }
    }
}
