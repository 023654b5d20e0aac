/*
 * Holds the text a message dialog binds to: the title, the message and the three button labels,
 * plus the shared button command that the window assigns.
 */
using System.Windows.Input;

namespace ViewModel
{
    public class MessageWindowViewModel : ViewModel
    {
        private string m_strTitle = "";

        private string m_strMessage = "";

        private string m_strLeftBtn = "";

        private string m_strCenterBtn = "";

        private string m_strRightBtn = "";

        /// <summary>
        /// Set by the owning window's constructor; as a plain auto-property it raises no change
        /// notification.
        /// </summary>
        public RoutedCommand ClickCommand { get; set; }

        /// <summary>
        /// Unlike the main view model, these setters notify on every assignment, even when the
        /// value is unchanged.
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
        /// The label property names are the same strings the window's command handler checks, such
        /// as "strLeftBtn".
        /// </summary>
        public string strLeftBtn
        {
            set
            {
                this.m_strLeftBtn = value;
                OnPropertyChanged("strLeftBtn");
            }
            get
            {
                return this.m_strLeftBtn;
            }
        }

        public string strCenterBtn
        {
            set
            {
                this.m_strCenterBtn = value;
                OnPropertyChanged("strCenterBtn");
            }
            get
            {
                return this.m_strCenterBtn;
            }
        }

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
