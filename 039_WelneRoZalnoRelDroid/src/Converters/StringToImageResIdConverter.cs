/*
 * Turns a drawable resource name into its integer resource id for bindings. The name is looked up
 * in the package of whichever activity is current when the conversion runs, and only the forward
 * direction is supported.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using FlexiMvvm.ValueConverters;
using App = Android.App;

namespace WelneRo.ZalnoRel.Droid.Converters
{
    public class StringToImageResIdConverter : IValueConverter
    {
        public ConversionResult<object> Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            App::Activity activity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            
            String drawableName = (string) value;
            // GetIdentifier returns 0 when no drawable with that name exists, so an unknown name
            // yields 0 rather than an error.
            int resID = activity.Resources.GetIdentifier(drawableName , "drawable", activity.PackageName);
            return ConversionResult<object>.SetValue(resID);
        }
        
        public ConversionResult<object> ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
