using System.ComponentModel;

namespace ViewModel
{
    /// <summary>
    /// Base of the view models: tells the bindings which property has changed.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string strPropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }
    }
}
