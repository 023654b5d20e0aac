/*
 * Shows a modal message dialog with a type icon, a title, a message and up to three buttons, and
 * reports which button closed it. The constructor picks the icon from the message type and binds
 * one routed command that the buttons share. Callers then set the title, text and buttons through
 * the view model before calling ShowDialogEx. A button press reaches OnButtonCommand with a
 * parameter naming that button's label property; the handler records the matching eButton and
 * closes the window, and ShowDialogEx returns that value once ShowDialog comes back.
 */
using HCControlLibrary;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace StandAloneTool
{
    /// <summary>
    /// Interaction logic for MessageWindow.xaml
    /// </summary>
    public partial class MessageWindow : Window
    {
        /// <summary>
        /// Registered under the name MessageImg to match the wrapper property below, so the window
        /// itself, not the view model, owns the icon.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("MessageImg", typeof(ImageSource), typeof(MessageWindow));

        public ImageSource MessageImg
        {
            set { SetValue(ImageProperty, value); }
            get { return (ImageSource)GetValue(ImageProperty); }
        }

        /// <summary>
        /// Stays NONE unless a button command closes the window, so closing by the close button or
        /// Escape makes ShowDialogEx return NONE.
        /// </summary>
        private eButton m_btnClick = eButton.NONE;

        private ViewModel.MessageWindowViewModel m_vmMsgWnds = new ViewModel.MessageWindowViewModel();

        private ImageSource imgDone = new BitmapImage(new Uri("pack://application:,,,/Res/component_icon_done.png"));
        private ImageSource imgError = new BitmapImage(new Uri("pack://application:,,,/Res/component_icon_error.png"));
        private ImageSource imgQuestion = new BitmapImage(new Uri("pack://application:,,,/Res/component_icon_question.png"));
        private ImageSource imgInfo = new BitmapImage(new Uri("pack://application:,,,/Res/component_icon_info.png"));
        private ImageSource imgWarning = new BitmapImage(new Uri("pack://application:,,,/Res/component_icon_warning2.png"));

        public MessageWindow(eMessageType emMessage)
        {
            InitializeComponent();
            DataContext = m_vmMsgWnds;
            // Bindings on the icon element resolve against this window so they can read
            // MessageImg, while every other element binds to the view model.
            imgMessage.DataContext = this;

            // A message type outside these five cases leaves MessageImg null.
            switch (emMessage)
            {
                case eMessageType.DONE:
                    MessageImg = imgDone;
                    break;

                case eMessageType.ERROR:
                    MessageImg = imgError;
                    break;

                case eMessageType.INFO:
                    MessageImg = imgInfo;
                    break;

                case eMessageType.QUESTION:
                    MessageImg = imgQuestion;
                    break;

                case eMessageType.WARNING:
                    MessageImg = imgWarning;
                    break;
            }

            // One command serves all three buttons, and the handler tells them apart by the
            // command parameter; the binding on this window catches the command as it routes up
            // from inside the window.
            m_vmMsgWnds.ClickCommand = new RoutedCommand();
            CommandBinding cb = new CommandBinding(m_vmMsgWnds.ClickCommand, OnButtonCommand);
            this.CommandBindings.Add(cb);
        }

        public void SetTitle(string strTitle)
        {
            m_vmMsgWnds.strTitle = strTitle;
        }

        public void SetMessageContent(string strMessage)
        {
            m_vmMsgWnds.strMessage = strMessage;
        }

        /// <summary>
        /// Buttons fill from the right: ONE shows only the right button, TWO adds the center one,
        /// and THREE adds the left one. Unused buttons are Hidden, which keeps their layout space,
        /// and their labels are left as they were. A count outside these cases changes nothing.
        /// </summary>
        public void SetBtn(eButtonNum emBtnNum, string strRightBtn = "", string strCenterBtn = "", string strLeftBtn = "")
        {
            switch (emBtnNum)
            {
                case eButtonNum.ONE:
                    btnRight.Visibility = System.Windows.Visibility.Visible;
                    m_vmMsgWnds.strRightBtn = strRightBtn;

                    btnCenter.Visibility = System.Windows.Visibility.Hidden;
                    btnLeft.Visibility = System.Windows.Visibility.Hidden;
                    break;

                case eButtonNum.TWO:
                    btnRight.Visibility = System.Windows.Visibility.Visible;
                    m_vmMsgWnds.strRightBtn = strRightBtn;

                    btnCenter.Visibility = System.Windows.Visibility.Visible;
                    m_vmMsgWnds.strCenterBtn = strCenterBtn;
                    btnLeft.Visibility = System.Windows.Visibility.Hidden;
                    break;

                case eButtonNum.THREE:
                    btnRight.Visibility = System.Windows.Visibility.Visible;
                    m_vmMsgWnds.strRightBtn = strRightBtn;

                    btnCenter.Visibility = System.Windows.Visibility.Visible;
                    m_vmMsgWnds.strCenterBtn = strCenterBtn;

                    btnLeft.Visibility = System.Windows.Visibility.Visible;
                    m_vmMsgWnds.strLeftBtn = strLeftBtn;
                    break;
            }
        }

        private void OnButtonCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Equals(null) || e.Parameter.Equals(null))
                return;

            // The parameter is the name of the pressed button's label property, so "strCenterBtn",
            // for example, records CENTER and closes. Any other value is ignored and the window
            // stays open.
            switch (e.Parameter.ToString())
            {
                case "strRightBtn":
                    {
                        m_btnClick = eButton.RIGHT;
                        Close();
                    }
                    break;

                case "strCenterBtn":
                    {
                        m_btnClick = eButton.CENTER;
                        Close();
                    }
                    break;

                case "strLeftBtn":
                    {
                        m_btnClick = eButton.LEFT;
                        Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the window closes, so the value returned is whatever the last
        /// button command recorded, or NONE.
        /// </summary>
        public eButton ShowDialogEx()
        {
            this.ShowDialog();
            return m_btnClick;
        }

        private void OnWindowLoadedEvent(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Drops the shared button command binding that the constructor added.
        /// </summary>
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

        /// <summary>
        /// Escape closes the window without recording a button, just like the close button.
        /// </summary>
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
