/*
 * Adds a password to the normal conversion flow: it is passed to Conversions.Convert, saved with
 * the History entry and restored when that entry reopens.
 */
using System.Threading.Tasks;
using StringConverter.Models;

namespace StringConverter.ViewModels
{
    public class PasswordCodeViewModel : NormalCodeViewModel
    {
        private string password;

        public string Password
        {
            get { return password; }
            set { SetProperty(ref password, value); }
        }

        public override Task OnLoadAsync()
        {
            if (History != null)
            {
                // This is set before the base call, which fills the two texts.
                Password = History.Password;
            }
            return base.OnLoadAsync();
        }

        protected override string Convert(string text)
        {
            return Services.Conversions.Convert(FunctionCode, text, Password);
        }

        protected override void Record(History history)
        {
            base.Record(history);
            // It is saved so that a reopened entry converts again with the same key.
            history.Password = Password;
        }

        /// <summary>
        /// Without a password there is no key, so nothing is converted.
        /// </summary>
        protected override Task ProcessAsync()
        {
            // Skipping the conversion leaves DestinationText, IsError and History unchanged, so
            // nothing is saved.
            return string.IsNullOrEmpty(Password) ? Task.CompletedTask : base.ProcessAsync();
        }
    }
}
