/*
 * Holds the title, the message and the right button label that a reminder dialog binds to, plus
 * the button command its window assigns.
 */
using System.Windows.Input;

namespace ViewModel
{
    public class RemindWindowViewModel : ViewModel
    {
        private string m_strTitle = "";

        private string m_strMessage = "";

        private string m_strRightBtn = "";

        public RoutedCommand ClickCommand { get; set; }

        /// <summary>
        /// Each setter notifies on every assignment, even if the value is unchanged.
        /// </summary>
        public string strTitle
        {
            set
            {
                this.m_strTitle = value;
                OnPropertyChanged("strTitle");
            }
            get
            {
                return this.m_strTitle;
            }
        }

        public string strMessage
        {
            set
            {
                this.m_strMessage = value;
                OnPropertyChanged("strMessage");
            }
            get
            {
                return this.m_strMessage;
            }
        }

        /// <summary>
        /// This is the only button label, and its name is the one command parameter value the
        /// window accepts.
        /// </summary>
        public string strRightBtn
        {
            set
            {
                this.m_strRightBtn = value;
                OnPropertyChanged("strRightBtn");
            }
            get
            {
                return this.m_strRightBtn;
            }
        }
    }
}
