/*
 * Backs the History tab: OnLoadAsync replaces Histories with every stored row, and OpenCommand
 * reopens a tapped row through MainViewModel.OpenAsync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using StringConverter.Models;
using StringConverter.Services;
using Xamarin.Forms;

namespace StringConverter.ViewModels
{
    public class HistoryViewModel : BaseViewModel
    {
        private List<History> histories;

        public HistoryViewModel()
        {
            // The lambda reads Navigation when it runs, so it uses the stack the page assigns
            // after construction, and the entry's Method chooses the page.
            OpenCommand = new Command<History>(history => MainViewModel.OpenAsync(Navigation, history.Method, history));
        }

        /// <summary>
        /// Reopens an entry on the page of its function, filled from the entry.
        /// </summary>
        public ICommand OpenCommand { get; }

        public List<History> Histories
        {
            get { return histories; }
            set { SetProperty(ref histories, value); }
        }

        public override async Task OnLoadAsync()
        {
            Histories = await Database.GetAllAsync();
        }
    }
}
