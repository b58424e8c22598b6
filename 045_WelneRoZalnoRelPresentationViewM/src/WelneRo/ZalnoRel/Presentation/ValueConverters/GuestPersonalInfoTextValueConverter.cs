/*
 * Chooses the text of the guest contact entry: sufficient personal info is shown in full through
 * GetFullInfo; otherwise the localized prompt to add contact info is displayed.
 */
namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;
    using WelneRo.ZalnoRel.Common.Resources;
    using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;

    public class GuestPersonalInfoTextValueConverter : ValueConverter<PersonalInfo, string>
    {
        protected override ConversionResult<string> Convert(PersonalInfo value,
            Type targetType,
            object? parameter,
            CultureInfo culture) =>
            ConversionResult<string>.SetValue(value.IsSufficientInfo ?
                value.GetFullInfo() : Strings.OrderPersonalInfo_AddContactInfo_Button);
    }
}
