/*
 * Converts a number of seconds to an hour:minute:second string; a non-string target or non-double
 * value yields null, and ConvertBack always returns null.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace HCControlLibrary
{
    [ValueConversion(typeof(Double), typeof(String))]
    public class KeyTimeConverter :IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(String))
                return null;
            if(value.GetType()!=typeof(double))
                return null;
            double time=(double)value;
            int hour=(int)(time/3600);
            // Example: 3725.5 gives hour 1, (int)125.5/60 = 2, second 5.5, so "1:2:5.5"; fields
            // are not zero-padded.
            int minute=(int)(time%3600)/60;
            double second=(time%3600)%60;
            return string.Format("{0}:{1}:{2}",hour,minute,second);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
