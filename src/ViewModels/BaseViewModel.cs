using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace StringConverter.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The page's navigation stack, handed over by the page that owns this model.
        /// </summary>
        public INavigation Navigation { get; set; }

        /// <summary>
        /// Called by the page each time it appears.
        /// </summary>
        public virtual Task OnLoadAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called by the page each time it disappears.
        /// </summary>
        public virtual Task UnLoadAsync()
        {
            return Task.CompletedTask;
        }

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
