/*
 * Value converter that maps a bool to an Android text transformation, so a binding can mask a
 * field's text as a password when true.
 */
using Android.Text.Method;
using FlexiMvvm.ValueConverters;
using System;
using System.Globalization;

namespace WelneRo.Framework.Presentation.Views
{
    public class PasswordTransformationMethodValueConverter : ValueConverter<bool, ITransformationMethod>
    {
        protected override ConversionResult<ITransformationMethod> Convert(
            bool value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // A null transformation method makes an Android TextView show plain text, so false
            // unmasks.
            if (!value)
                return ConversionResult<ITransformationMethod>.SetValue(null);

            // A new instance is made on each conversion.
            return ConversionResult<ITransformationMethod>.SetValue(new PasswordTransformationMethod());
        }
    }
}
