/*
 * Holds the detection text the splash window shows; each assignment raises a change notification,
 * even for an unchanged value.
 */
namespace ViewModel
{
    public class SplashWindowViewModel : ViewModel
    {
        private string m_strDetection = "";

        public string strDetection
        {
            set
            {
                this.m_strDetection = value;
                OnPropertyChanged("strDetection");
            }
            get
            {
                return this.m_strDetection;
            }
        }
    }
}
