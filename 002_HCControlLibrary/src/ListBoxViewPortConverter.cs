/*
 * Maps a double to a square Rect at the origin whose side is twice the value, such as 10 giving
 * Rect(0,0,20,20); other target or value types give null, and ConvertBack always returns null.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace HCControlLibrary
{
    [ValueConversion(typeof(Double), typeof(Rect))]
    public class ListBoxViewPortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType!=typeof(Rect))
                return null;
            if (value.GetType() != typeof(Double))
                return null;

            Double side = (Double)value + (Double)value;
            return new Rect(0, 0, side, side);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
