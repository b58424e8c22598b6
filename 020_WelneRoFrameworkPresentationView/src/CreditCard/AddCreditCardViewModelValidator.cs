/*
 * Defines the FluentValidation rules for the add-card screen, with one chain per text input. Each
 * chain fails with a resource message and reports under the input property's name, so the view
 * model can look the message up in Errors. The class-level StopOnFirstFailure cascade halts a
 * chain at its first failing check. As a result, the CardInfo format checks run only on non-empty
 * text, and ExpireDateValidation runs only after CardInfo.ValidateExpirationDate has passed.
 */
using FluentValidation;
using WelneRo.Framework.Presentation.Views.PaymentMethods;
using System;
using System.Globalization;

namespace WelneRo.Framework.Presentation.Views.CreditCard
{
    public class AddCreditCardViewModelValidator : AbstractValidator<AddCreditCardViewModel>
    {
        public AddCreditCardViewModelValidator()
            : base()
        {
            this.CascadeMode = CascadeMode.StopOnFirstFailure;
            this.RuleFor(addCreditCard => addCreditCard.FullNameItemViewModel.Text)
                .NotEmpty()
                .WithMessage(Resources.Strings.Validation_CreditCard_FullName_NotEmpty_Text)
                .Must(fullName => CardInfo.ValidateFullName(fullName, out var _))
                .WithMessage(Resources.Strings.Validation_CreditCard_InvalidFullName)
                .OverridePropertyName(nameof(AddCreditCardViewModel.FullNameItemViewModel));
            this.RuleFor(addCreditCard => addCreditCard.CardNumberItemViewModel.Text)
                .NotEmpty()
                .WithMessage(Resources.Strings.Validation_CreditCard_CardNumber_NotEmpty_Text)
                .Must(fullName => CardInfo.ValidateCardNumber(fullName, out var _))
                .WithMessage(Resources.Strings.Validation_CreditCard_InvalidCardNumber)
                .OverridePropertyName(nameof(AddCreditCardViewModel.CardNumberItemViewModel));
            this.RuleFor(addCreditCard => addCreditCard.SecurityCodeItemViewModel.Text)
                .NotEmpty()
                .WithMessage(Resources.Strings.Validation_CreditCard_SecurityCode_NotEmpty_Text)
                .Must(fullName => CardInfo.ValidateSecurityCode(fullName, out var _))
                .WithMessage(Resources.Strings.Validation_CreditCard_InvalidSecurityCode)
                .OverridePropertyName(nameof(AddCreditCardViewModel.SecurityCodeItemViewModel));
            this.RuleFor(addCreditCard => addCreditCard.ExpirationDateItemViewModel.Text)
                .NotEmpty()
                .WithMessage(Resources.Strings.Validation_CreditCard_ExpirationDare_NotEmpty_Text)
                .Must(fullName => CardInfo.ValidateExpirationDate(fullName, out var _))
                .WithMessage(Resources.Strings.Validation_CreditCard_InvalidExpirationDate)
                .OverridePropertyName(nameof(AddCreditCardViewModel.ExpirationDateItemViewModel));
            // A second chain on the expiration date adds a check that the date is not in the past.
            // The message placed before OverridePropertyName belongs to that last check.
            this.RuleFor(addCreditCard => addCreditCard.ExpirationDateItemViewModel.Text)
                .NotEmpty()
                .WithMessage(Resources.Strings.Validation_CreditCard_ExpirationDare_NotEmpty_Text)
                .Must(fullName => CardInfo.ValidateExpirationDate(fullName, out var _))
                .Must(fullName => { return ExpireDateValidation(fullName); })
                .WithMessage(Resources.Strings.Validation_CreditCard_ExpirationDate_Valid_Date_Text)
                .OverridePropertyName(nameof(AddCreditCardViewModel.ExpirationDateItemViewModel));
            this.RuleFor(addCreditCard => addCreditCard.ZipCodeItemViewModel.Text)
                .NotEmpty()
                .WithMessage(Resources.Strings.Validation_CreditCard_ZipCode_NotEmpty_Text)
                .Must(fullName => CardInfo.ValidateZipCode(fullName, out var _))
                .WithMessage(Resources.Strings.Validation_CreditCard_InvalidZipCode)
                .OverridePropertyName(nameof(AddCreditCardViewModel.ZipCodeItemViewModel));
        }

        /// <summary>
        /// Parses the text as a two-digit month, a slash and a two-digit year, using a culture
        /// built from the current culture's LCID; ParseExact throws if the text does not match that
        /// pattern. A card is accepted through the end of its expiry month. In the current year it
        /// passes when its month is the current month or later: month 5 against current month 5
        /// passes, and month 4 fails. Any later year passes.
        /// </summary>
        private bool ExpireDateValidation(string expiryText)
        {
            var provider = new CultureInfo(CultureInfo.CurrentCulture.LCID);
            var expiry = DateTime.ParseExact(expiryText, "MM'/'yy", provider);
            if (expiry.Year == DateTime.Now.Year)
            {
                return expiry.Month >= DateTime.Now.Month;
            }
            return ( expiry.Year > DateTime.Now.Year);
        }
    }
}
