/*
 * Chooses the header above the guest contact section: sufficient personal info supplies the
 * localized navigation header title, otherwise the result is null, so no header text is set.
 */
namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;
    using WelneRo.ZalnoRel.Common.Resources;
    using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;

    public class GuestPersonalInfoHeaderValueConverter : ValueConverter<PersonalInfo, string>
    {
        protected override ConversionResult<string> Convert(PersonalInfo value,
            Type targetType,
            object? parameter,
            CultureInfo culture) =>
            ConversionResult<string>.SetValue(value.IsSufficientInfo ?
                Strings.OrderPersonalInfo_NavigationButtonHeader_Title : null);
    }
}
