using System.Windows.Input;
using Xamarin.Forms;

namespace StringConverter.Controls
{
    /// <summary>
    /// A label that can be tapped: the tap executes ClickCommand with FunctionCode, so the command
    /// learns which function was chosen whatever the label's text is in the current culture.
    /// </summary>
    public class LabelExtension : Label
    {
        public static readonly BindableProperty ClickCommandProperty =
            BindableProperty.Create("ClickCommand", typeof(ICommand), typeof(LabelExtension));

        public static readonly BindableProperty FunctionCodeProperty =
            BindableProperty.Create("FunctionCode", typeof(string), typeof(LabelExtension));

        public LabelExtension()
        {
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => ((ICommand)GetValue(ClickCommandProperty))?.Execute(GetValue(FunctionCodeProperty)))
            });
        }
    }
}
