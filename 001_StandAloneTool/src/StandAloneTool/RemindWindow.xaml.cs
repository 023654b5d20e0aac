/*
 * Shows a modal reminder with a message icon, a reminder icon, a title, a message and a single
 * right-hand button, and reports whether that button closed it. It follows the same flow as the
 * message dialog. The constructor picks the images and binds one routed command, callers fill the
 * view model through the setters, and ShowDialogEx returns the recorded eButton after ShowDialog
 * returns. Once the native window exists, its frame is switched to the dialog-modal style through
 * IconHelper.
 */
using HCControlLibrary;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace StandAloneTool
{
    /// <summary>
    /// Interaction logic for RemindWindow.xaml
    /// </summary>
    public partial class RemindWindow : Window
    {
        /// <summary>
        /// Registered as MessageImg2, and RemindImageProperty as RemindImg, so each name matches
        /// its wrapper property.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("MessageImg2", typeof(ImageSource), typeof(RemindWindow));

        public ImageSource MessageImg2
        {
            set { SetValue(ImageProperty, value); }
            get { return (ImageSource)GetValue(ImageProperty); }
        }

        public static readonly DependencyProperty RemindImageProperty =
            DependencyProperty.Register("RemindImg", typeof(ImageSource), typeof(RemindWindow));

        public ImageSource RemindImg
        {
            set { SetValue(RemindImageProperty, value); }
            get { return (ImageSource)GetValue(RemindImageProperty); }
        }

        private eButton m_btnClick = eButton.NONE;

        private ViewModel.RemindWindowViewModel m_vmRemindWnds = new ViewModel.RemindWindowViewModel();

        private ImageSource imgDone = new BitmapImage(new Uri("pack://application:,,,/Res/component_icon_done.png"));

        private ImageSource imgRemove = new BitmapImage(new Uri("pack://application:,,,/Res/utility_icon_remove_usb.png"));


        public RemindWindow(eMessageType emMessage, eRemindType emRemind)
        {
            InitializeComponent();
            DataContext = m_vmRemindWnds;
            // Both icon elements bind against the window so they can read MessageImg2 and
            // RemindImg, while the rest of the window binds to the view model.
            imgMessage.DataContext = this;
            imgRemind.DataContext = this;

            // Only DONE and REMOVE have images here; any other message type or reminder type
            // leaves that image null.
            switch (emMessage)
            {
                case eMessageType.DONE:
                    MessageImg2 = imgDone;
                    break;
            }

            switch (emRemind)
            {
                case eRemindType.REMOVE:
                    RemindImg = imgRemove;
                    break;
            }

            m_vmRemindWnds.ClickCommand = new RoutedCommand();
            CommandBinding cb = new CommandBinding(m_vmRemindWnds.ClickCommand, OnButtonCommand);
            this.CommandBindings.Add(cb);
        }

        /// <summary>
        /// Runs after the native window handle exists, which RemoveIcon needs in order to read and
        /// change the extended style and redraw the frame.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        public void SetTitle(string strTitle)
        {
            m_vmRemindWnds.strTitle = strTitle;
        }

        public void SetMessageContent(string strMessage)
        {
            m_vmRemindWnds.strMessage = strMessage;
        }

        /// <summary>
        /// Only ONE is handled: it shows the right button and sets its label. Any other count
        /// changes nothing.
        /// </summary>
        public void SetBtn(eButtonNum emBtnNum, string strRightBtn = "", string strCenterBtn = "", string strLeftBtn = "")
        {
            switch (emBtnNum)
            {
                case eButtonNum.ONE:
                    btnRight.Visibility = System.Windows.Visibility.Visible;
                    m_vmRemindWnds.strRightBtn = strRightBtn;
                    break;
            }
        }

        private void OnButtonCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Equals(null) || e.Parameter.Equals(null))
                return;

            // Only "strRightBtn" records RIGHT and closes the window; any other parameter leaves
            // the window open.
            switch (e.Parameter.ToString())
            {
                case "strRightBtn":
                    {
                        m_btnClick = eButton.RIGHT;
                        Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns RIGHT if the button closed the window, and otherwise NONE, as after Escape or
        /// the close button.
        /// </summary>
        public eButton ShowDialogEx()
        {
            this.ShowDialog();
            return m_btnClick;
        }

        private void OnWindowLoadedEvent(object sender, RoutedEventArgs e)
        {
        }

        private void OnWindowUnloadedEvent(object sender, RoutedEventArgs e)
        {
            this.CommandBindings.Clear();
        }

        private void OnMouseLeftButtonDownEvent(object sender, MouseButtonEventArgs e)
        {
            if (sender != null)
            {
                this.DragMove();
            }
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    Close();
                    break;
            }
        }
    }
}
