/*
 * Shows a splash window that cycles six detection images on one image element, with its text set
 * through the view model. The animation is built when the window loads. The completion handler
 * tears the animation down and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace StandAloneTool
{
    /// <summary>
    /// Interaction logic for SplashWindow.xaml
    /// </summary>
    public partial class SplashWindow : Window
    {
        private Storyboard m_sbAnimation = null;

        private ViewModel.SplashWindowViewModel m_vmSplashWnd = new ViewModel.SplashWindowViewModel();

        public SplashWindow()
        {
            InitializeComponent();
            DataContext = m_vmSplashWnd;
        }

        private void OnWindowLoadedEvent(object sender, RoutedEventArgs e)
        {
            m_sbAnimation = new Storyboard();
            ObjectAnimationUsingKeyFrames objkf = new ObjectAnimationUsingKeyFrames();
            // Each pass lasts 2 seconds. Frames switch at 300 ms times their index, so image 1
            // shows from 300 ms, image 6 from 1800 ms, and image 6 holds until 2000 ms.
            objkf.Duration = new TimeSpan(0, 0, 0, 2, 0);

            for (int i = 1; i <= 6; i++)
            {
                // D1 writes the index as at least one digit, so the file names run from _1 to _6.
                string strUri = string.Format("pack://application:,,,/Res/utility_icon_dialog_detection_{0}.png", i.ToString("D1"));
                BitmapImage bitImage = new BitmapImage(new Uri(strUri));

                DiscreteObjectKeyFrame discKeyF = new DiscreteObjectKeyFrame(bitImage,
                        new TimeSpan(0, 0, 0, 0, 300 * i));

                objkf.KeyFrames.Add(discKeyF);
            }

            objkf.RepeatBehavior = RepeatBehavior.Forever; 

            m_sbAnimation.Children.Add(objkf);
            Storyboard.SetTarget(objkf, imgAnimation);
            Storyboard.SetTargetProperty(objkf, new PropertyPath(Image.SourceProperty));

            //进行动画播放
            m_sbAnimation.Completed += new EventHandler(sbAnimation_Completed);

            // Begun as controllable on this window so that Stop(this) in the completion handler
            // can act on it.
            m_sbAnimation.Begin(this, true);
        }

        public void sbAnimation_Completed(Object sender, EventArgs e)
        {
            // The null check lets the handler run again after the storyboard has been released.
            if (m_sbAnimation != null)
            {
                m_sbAnimation.Completed -= new EventHandler(sbAnimation_Completed);
                m_sbAnimation.Stop(this);
                m_sbAnimation.Remove();
                m_sbAnimation = null;
            }

            this.Owner = null;
            Close();
        }

        public void SetDetectionContent(string strDetection)
        {
            m_vmSplashWnd.strDetection = strDetection;
        }


    }
}
