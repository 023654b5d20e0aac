/*
 * Defines a Button subclass skinned through dependency properties, with left, center and right
 * images for five states (normal, focused, pressed, disabled and highlight) and a brush for four
 * of them. The static constructor redirects default-style lookup to this type, so WPF applies the
 * theme style keyed by MHNormalButton rather than Button's. Image defaults are pack URIs into the
 * HCControlLibrary assembly's Res/MHNormalButton folder, and the disabled brush defaults to a gray
 * built by GetSolidColorBrush while the others default to white. The class adds no behaviour;
 * clicks and commands come from Button, and the properties are plain GetValue and SetValue
 * wrappers.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
namespace HCControlLibrary
{
    /// <summary>
    /// Compared with HCToggleButton it adds a highlight image triplet and has no Stretch
    /// properties; both classes register same-named properties, which is allowed because each
    /// registration is keyed by its owner type.
    /// </summary>
    public class MHNormalButton : System.Windows.Controls.Button
    {
        /// <summary>
        /// Builds a new, unfrozen SolidColorBrush from byte RGB components at full opacity, since
        /// Color.FromRgb sets alpha to 255; for example (80, 80, 80) gives an opaque dark gray.
        /// Each call returns a separate instance.
        /// </summary>
        public static SolidColorBrush GetSolidColorBrush(byte r, byte g, byte b)
        {
            SolidColorBrush ret = new SolidColorBrush();
            ret.Color = Color.FromRgb(r, g, b);
            return ret;
        }
        /// <summary>
        /// Runs after every static field initializer in this class, including the
        /// ColorDisabledProperty one that calls GetSolidColorBrush, so registration is complete
        /// before the default style key changes. Leaving it out makes instances render with
        /// Button's theme style, which uses none of these properties.
        /// </summary>
        static MHNormalButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MHNormalButton),
                new FrameworkPropertyMetadata(typeof(MHNormalButton)));
        }
        /// <summary>
        /// Names passed to Register must match the wrapper properties, because XAML and bindings go
        /// through the DependencyProperty directly. Each default BitmapImage is created once at
        /// type initialization and shared as the default by every MHNormalButton that sets no value
        /// of its own.
        /// </summary>
        public static readonly DependencyProperty ImageNormalLeftProperty =
            DependencyProperty.Register("ImageNormalLeft", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_normal_left.png"))));

        public static readonly DependencyProperty ImageNormalCenterProperty =
            DependencyProperty.Register("ImageNormalCenter", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_normal_middle.png"))));

        public static readonly DependencyProperty ImageNormalRightProperty =
            DependencyProperty.Register("ImageNormalRight", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_normal_right.png"))));

        /// <summary>
        /// Focused, pressed and disabled triplets mirror the normal one; overriding one slice of a
        /// state leaves its other two slices at the library defaults.
        /// </summary>
        public static readonly DependencyProperty ImageFocusedLeftProperty =
            DependencyProperty.Register("ImageFocusedLeft", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_mouseover_left.png"))));

        public static readonly DependencyProperty ImageFocusedCenterProperty =
            DependencyProperty.Register("ImageFocusedCenter", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_mouseover_middle.png"))));

        public static readonly DependencyProperty ImageFocusedRightProperty =
            DependencyProperty.Register("ImageFocusedRight", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_mouseover_right.png"))));

        public static readonly DependencyProperty ImagePressedLeftProperty =
            DependencyProperty.Register("ImagePressedLeft", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_click_left.png"))));

        public static readonly DependencyProperty ImagePressedCenterProperty =
            DependencyProperty.Register("ImagePressedCenter", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_click_middle.png"))));

        public static readonly DependencyProperty ImagePressedRightProperty =
        DependencyProperty.Register("ImagePressedRight", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_click_right.png"))));

        public static readonly DependencyProperty ImageDisabledLeftProperty =
            DependencyProperty.Register("ImageDisabledLeft", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_disable_left.png"))));

        public static readonly DependencyProperty ImageDisabledCenterProperty =
           DependencyProperty.Register("ImageDisabledCenter", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_disable_middle.png"))));

        public static readonly DependencyProperty ImageDisabledRightProperty =
            DependencyProperty.Register("ImageDisabledRight", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_disable_right.png"))));

        /// <summary>
        /// The highlight triplet has no matching Color property in this class, and nothing here
        /// sets or reads it; when it appears is left to whatever style uses it.
        /// </summary>
        public static readonly DependencyProperty ImageHighlightLeftProperty =
            DependencyProperty.Register("ImageHighlightLeft", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_highlight_left.png"))));

        public static readonly DependencyProperty ImageHighlightCenterProperty =
            DependencyProperty.Register("ImageHighlightCenter", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_highlight_middle.png"))));

        public static readonly DependencyProperty ImageHighlightRightProperty =
            DependencyProperty.Register("ImageHighlightRight", typeof(ImageSource), typeof(MHNormalButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/MHNormalButton/utility_btn_commbutton_highlight_right.png"))));

        /// <summary>
        /// Normal, focused and pressed brushes default to the system Brushes.White, which WPF keeps
        /// frozen and shares across the application.
        /// </summary>
        public static readonly DependencyProperty ColorNormalProperty =
            DependencyProperty.Register("ColorNormal", typeof(Brush), typeof(MHNormalButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorFocusedProperty =
            DependencyProperty.Register("ColorFocused", typeof(Brush), typeof(MHNormalButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorPressedProperty =
            DependencyProperty.Register("ColorPressed", typeof(Brush), typeof(MHNormalButton), new UIPropertyMetadata(Brushes.White));

        /// <summary>
        /// The disabled default comes from GetSolidColorBrush at type initialization, so one gray
        /// brush instance, not frozen by this code, is the default for every MHNormalButton;
        /// changing its Color in place would affect every button still using the default, whereas
        /// assigning a new brush to ColorDisabled affects only that button.
        /// </summary>
        public static readonly DependencyProperty ColorDisabledProperty =
            DependencyProperty.Register("ColorDisabled", typeof(Brush), typeof(MHNormalButton), new UIPropertyMetadata(GetSolidColorBrush(80, 80, 80)));

        /// <summary>
        /// Wrappers carry no logic because XAML, style and binding values bypass them; anything
        /// added here would run only for assignments made in C#.
        /// </summary>
        public ImageSource ImageNormalLeft
        {
            // SetValue already rejects values that are not ImageSource, so the as-cast yields null
            // only when null itself was stored or bound; ClearValue, not null, restores the
            // pack-URI default.
            get { return GetValue(ImageNormalLeftProperty) as ImageSource; }
            set { SetValue(ImageNormalLeftProperty, value); }
        }
        public ImageSource ImageNormalCenter
        {
            get { return GetValue(ImageNormalCenterProperty) as ImageSource; }
            set { SetValue(ImageNormalCenterProperty, value); }
        }
        public ImageSource ImageNormalRight
        {
            get { return GetValue(ImageNormalRightProperty) as ImageSource; }
            set { SetValue(ImageNormalRightProperty, value); }
        }

        public ImageSource ImageFocusedLeft
        {
            get { return GetValue(ImageFocusedLeftProperty) as ImageSource; }
            set { SetValue(ImageFocusedLeftProperty, value); }
        }
        public ImageSource ImageFocusedCenter
        {
            get { return GetValue(ImageFocusedCenterProperty) as ImageSource; }
            set { SetValue(ImageFocusedCenterProperty, value); }
        }
        public ImageSource ImageFocusedRight
        {
            get { return GetValue(ImageFocusedRightProperty) as ImageSource; }
            set { SetValue(ImageFocusedRightProperty, value); }
        }

        public ImageSource ImagePressedLeft
        {
            get { return GetValue(ImagePressedLeftProperty) as ImageSource; }
            set { SetValue(ImagePressedLeftProperty, value); }
        }
        public ImageSource ImagePressedCenter
        {
            get { return GetValue(ImagePressedCenterProperty) as ImageSource; }
            set { SetValue(ImagePressedCenterProperty, value); }
        }
        public ImageSource ImagePressedRight
        {
            get { return GetValue(ImagePressedRightProperty) as ImageSource; }
            set { SetValue(ImagePressedRightProperty, value); }
        }

        public ImageSource ImageDisabledLeft
        {
            get { return GetValue(ImageDisabledLeftProperty) as ImageSource; }
            set { SetValue(ImageDisabledLeftProperty, value); }
        }
        public ImageSource ImageDisabledCenter
        {
            get { return GetValue(ImageDisabledCenterProperty) as ImageSource; }
            set { SetValue(ImageDisabledCenterProperty, value); }
        }
        public ImageSource ImageDisabledRight
        {
            get { return GetValue(ImageDisabledRightProperty) as ImageSource; }
            set { SetValue(ImageDisabledRightProperty, value); }
        }

        /// <summary>
        /// Highlight wrappers follow the same pattern; reading them returns the shared default
        /// image until a value is set on this instance.
        /// </summary>
        public ImageSource ImageHighlightLeft
        {
            get { return GetValue(ImageHighlightLeftProperty) as ImageSource; }
            set { SetValue(ImageHighlightLeftProperty, value); }
        }
        public ImageSource ImageHighlightCenter
        {
            get { return GetValue(ImageHighlightCenterProperty) as ImageSource; }
            set { SetValue(ImageHighlightCenterProperty, value); }
        }
        public ImageSource ImageHighlightRight
        {
            get { return GetValue(ImageHighlightRightProperty) as ImageSource; }
            set { SetValue(ImageHighlightRightProperty, value); }
        }

        public Brush ColorNormal
        {
            // Direct cast over a Brush-typed property; a stored null comes back as null rather
            // than the white default.
            get { return (Brush)GetValue(ColorNormalProperty); }
            set { SetValue(ColorNormalProperty, value); }
        }

        public Brush ColorFocused
        {
            get { return (Brush)GetValue(ColorFocusedProperty); }
            set { SetValue(ColorFocusedProperty, value); }
        }

        public Brush ColorPressed
        {
            get { return (Brush)GetValue(ColorPressedProperty); }
            set { SetValue(ColorPressedProperty, value); }
        }

        public Brush ColorDisabled
        {
            // Returns the shared gray default until this instance gets its own brush through a
            // setter, style or binding.
            get { return (Brush)GetValue(ColorDisabledProperty); }
            set { SetValue(ColorDisabledProperty, value); }
        }
    }
}
