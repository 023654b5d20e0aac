/*
 * Defines a ToggleButton subclass whose appearance is configured entirely through dependency
 * properties: a left, center and right image for each of the normal, focused, pressed and disabled
 * states, one brush per state, and Stretch modes for the left and right images. The static
 * constructor redirects default-style lookup to this type, so WPF looks for a theme style keyed by
 * HCToggleButton instead of using ToggleButton's. Every image default is a pack URI into the
 * HCControlLibrary assembly's Res/HCImageButton folder, so those files must be built into that
 * assembly as resources. Checked-state handling and click behaviour are inherited unchanged, and
 * the CLR properties are plain GetValue and SetValue wrappers.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
namespace HCControlLibrary
{
    /// <summary>
    /// Declares no fields, events or overrides of its own; all per-instance state lives in the
    /// dependency property store, so values from styles, triggers, bindings or local assignment
    /// follow WPF's normal precedence.
    /// </summary>
    public class HCToggleButton:System.Windows.Controls.Primitives.ToggleButton
    {

        /// <summary>
        /// Runs once, before first use of the type and after the static field initializers below,
        /// since C# runs those before the static constructor body, so every property is already
        /// registered here. Without this override the control keeps ToggleButton's default style
        /// key and renders with a template that knows nothing of these images or brushes.
        /// </summary>
        static HCToggleButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HCToggleButton),
                new FrameworkPropertyMetadata(typeof(HCToggleButton)));
        }
        /// <summary>
        /// The string passed to Register must match the CLR wrapper's name, since XAML and bindings
        /// write through the DependencyProperty and skip the wrapper. The default BitmapImage is
        /// built once during type initialization, and that single instance is the default for every
        /// HCToggleButton that sets no value of its own.
        /// </summary>
        public static readonly DependencyProperty ImageNormalLeftProperty =
           DependencyProperty.Register("ImageNormalLeft", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_l_n.png"))));

        public static readonly DependencyProperty ImageNormalCenterProperty =
            DependencyProperty.Register("ImageNormalCenter", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_m_n.png"))));

        public static readonly DependencyProperty ImageNormalRightProperty =
            DependencyProperty.Register("ImageNormalRight", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_r_n.png"))));

        /// <summary>
        /// Each state has three independent properties; overriding one slice leaves the other two
        /// at their library defaults, so a custom skin for a state normally sets all three.
        /// </summary>
        public static readonly DependencyProperty ImageFocusedLeftProperty =
            DependencyProperty.Register("ImageFocusedLeft", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_l_m.png"))));

        public static readonly DependencyProperty ImageFocusedCenterProperty =
            DependencyProperty.Register("ImageFocusedCenter", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_m_m.png"))));

        public static readonly DependencyProperty ImageFocusedRightProperty =
            DependencyProperty.Register("ImageFocusedRight", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_r_m.png"))));

        public static readonly DependencyProperty ImagePressedLeftProperty =
            DependencyProperty.Register("ImagePressedLeft", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_l_c.png"))));

        public static readonly DependencyProperty ImagePressedCenterProperty =
            DependencyProperty.Register("ImagePressedCenter", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_m_c.png"))));

        public static readonly DependencyProperty ImagePressedRightProperty =
            DependencyProperty.Register("ImagePressedRight", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_r_c.png"))));

        /// <summary>
        /// Disabled images follow the same three-slice pattern; no code in this class chooses which
        /// state's images are shown for a given IsEnabled or IsChecked value.
        /// </summary>
        public static readonly DependencyProperty ImageDisabledLeftProperty =
            DependencyProperty.Register("ImageDisabledLeft", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_l_d.png"))));

        public static readonly DependencyProperty ImageDisabledCenterProperty =
           DependencyProperty.Register("ImageDisabledCenter", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_m_d.png"))));

        public static readonly DependencyProperty ImageDisabledRightProperty =
            DependencyProperty.Register("ImageDisabledRight", typeof(ImageSource), typeof(HCToggleButton), new PropertyMetadata(new BitmapImage(new Uri("pack://application:,,,/HCControlLibrary;component/Res/HCImageButton/component_btn_r_d.png"))));

        /// <summary>
        /// All four state brushes default to the shared system Brushes.White, which WPF keeps
        /// frozen, so until a style or caller sets them every state uses the same white brush.
        /// </summary>
        public static readonly DependencyProperty ColorNormalProperty =
            DependencyProperty.Register("ColorNormal", typeof(Brush), typeof(HCToggleButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorFocusedProperty =
            DependencyProperty.Register("ColorFocused", typeof(Brush), typeof(HCToggleButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorPressedProperty =
            DependencyProperty.Register("ColorPressed", typeof(Brush), typeof(HCToggleButton), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ColorDisabledProperty =
            DependencyProperty.Register("ColorDisabled", typeof(Brush), typeof(HCToggleButton), new UIPropertyMetadata(Brushes.White));

        /// <summary>
        /// Stretch applies only to the side images and defaults to Fill; there is no center
        /// counterpart, so the center image's sizing is not configurable through this class.
        /// </summary>
        public static readonly DependencyProperty LeftStretchProperty =
            DependencyProperty.Register("LeftStretch", typeof(Stretch), typeof(HCToggleButton), new UIPropertyMetadata(Stretch.Fill));

        public static readonly DependencyProperty RightStretchProperty =
            DependencyProperty.Register("RightStretch", typeof(Stretch), typeof(HCToggleButton), new UIPropertyMetadata(Stretch.Fill));

        /// <summary>
        /// Wrappers must stay free of extra logic, because values from XAML, styles and bindings
        /// never pass through this setter; code added here would run only for direct C# assignment.
        /// </summary>
        public ImageSource ImageNormalLeft
        {
            // The as-cast would give null instead of throwing on a foreign type, but SetValue
            // already rejects anything that is not an ImageSource, so null here only comes from a
            // null that was set or bound.
            get { return GetValue(ImageNormalLeftProperty) as ImageSource; }
            // Storing null is allowed for this reference-type property; ClearValue, not null, is
            // what restores the pack-URI default.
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

        public Brush ColorNormal
        {
            // Direct cast; a caller-stored null brush comes back as null rather than falling back
            // to white.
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
            get { return (Brush)GetValue(ColorDisabledProperty); }
            set { SetValue(ColorDisabledProperty, value); }
        }

        public Stretch LeftStretch
        {
            // Unboxing cast; Stretch is an enum value type and SetValue rejects other types, so
            // the stored value is never null.
            get { return (Stretch)GetValue(LeftStretchProperty); }
            set { SetValue(LeftStretchProperty, value); }
        }

        public Stretch RightStretch
        {
            get { return (Stretch)GetValue(RightStretchProperty); }
            set { SetValue(RightStretchProperty, value); }
        }
    }
}
