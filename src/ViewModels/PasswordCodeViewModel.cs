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

        protected override string Convert(string text)
        {
            return Services.Conversions.Convert(FunctionCode, text, Password);
        }

        /// <summary>
        /// Without a password there is no key, so nothing is converted.
        /// </summary>
        protected override void Process()
        {
            if (!string.IsNullOrEmpty(Password))
            {
                base.Process();
            }
        }
    }
}
