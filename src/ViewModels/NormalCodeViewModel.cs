using System;
using System.Threading.Tasks;
using System.Windows.Input;
using StringConverter.Models;
using StringConverter.Services;
using TextCopy;
using Xamarin.Forms;

namespace StringConverter.ViewModels
{
    public class NormalCodeViewModel : BaseViewModel
    {
        private int functionCode;
        private bool isEncoded;
        private History history;
        private string sourceText;
        private string destinationText;
        private bool isError;

        public NormalCodeViewModel()
        {
            ProcessCommand = new Command(async () => await ProcessAsync());
            PasteCommand = new Command(async () => SourceText = await ClipboardService.GetTextAsync());
            CleanCommand = new Command(() => SourceText = string.Empty);
            CopyCommand = new Command(async () => await ClipboardService.SetTextAsync(DestinationText ?? string.Empty));
        }

        public ICommand ProcessCommand { get; }
        public ICommand PasteCommand { get; }
        public ICommand CleanCommand { get; }
        public ICommand CopyCommand { get; }

        public int FunctionCode
        {
            get { return functionCode; }
            set { SetProperty(ref functionCode, value); }
        }

        public bool IsEncoded
        {
            get { return isEncoded; }
            set
            {
                SetProperty(ref isEncoded, value);
                OnPropertyChanged(nameof(EncodedState));
            }
        }

        public string EncodedState
        {
            get { return IsEncoded ? "Encode" : "Decode"; }
        }

        public History History
        {
            get { return history; }
            set { SetProperty(ref history, value); }
        }

        public string SourceText
        {
            get { return sourceText; }
            set { SetProperty(ref sourceText, value); }
        }

        public string DestinationText
        {
            get { return destinationText; }
            set { SetProperty(ref destinationText, value); }
        }

        /// <summary>
        /// Set when the source text could not be converted; the page shows it as a red border.
        /// </summary>
        public bool IsError
        {
            get { return isError; }
            set { SetProperty(ref isError, value); }
        }

        /// <summary>
        /// A page opened from an earlier entry starts from that entry.
        /// </summary>
        public override Task OnLoadAsync()
        {
            if (History != null)
            {
                SourceText = History.SrcText;
                DestinationText = History.DesText;
            }
            return base.OnLoadAsync();
        }

        protected virtual string Convert(string text)
        {
            return Conversions.Convert(FunctionCode, text);
        }

        /// <summary>
        /// Writes this page's conversion into its History entry.
        /// </summary>
        protected virtual void Record(History history)
        {
            history.SrcText = SourceText;
            history.DesText = DestinationText;
            history.Method = FunctionCode;
        }

        /// <summary>
        /// Converts and keeps the result in History: the page's first conversion adds an entry,
        /// later ones, or those on a page opened from an entry, update that same entry.
        /// </summary>
        protected virtual async Task ProcessAsync()
        {
            try
            {
                DestinationText = Convert(SourceText ?? string.Empty);
                IsError = false;
            }
            catch (Exception)
            {
                // Whatever the function can't read is shown as an error, never as a crash.
                DestinationText = string.Empty;
                IsError = true;
                return;
            }
            History = History ?? new History();
            Record(History);
            await Database.SaveAsync(History);
        }
    }
}
