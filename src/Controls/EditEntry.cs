using Xamarin.Forms;

namespace StringConverter.Controls
{
    /// <summary>
    /// A multi-line text box with a border whose colour the page binds, red while the text is in error.
    /// </summary>
    public class EditEntry : Editor
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(EditEntry), Color.Default);

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
    }
}
