/*
 * Defines FluentValidation rules for the sign up form. Email, password and confirmation are
 * checked only for a non-social sign up, while names, phone number, birthdate and terms acceptance
 * are always checked. Each rule reports under an overridden property name, so errors attach to the
 * form field rather than to its nested Text or Value member.
 */
using System;
using FluentValidation;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Mitenex.Application.AppConstants;
using WelneRo.Mitenex.Common.Resources;
using Strings = WelneRo.Framework.Resources.Strings;
using MitenexStrings = WelneRo.Mitenex.Common.Resources.Strings;

namespace WelneRo.Mitenex.Presentation.ViewModels.SignUp
{
    public class SignUpViewModelValidator : AbstractValidator<SignUpViewModel>
    {
        public SignUpViewModelValidator()
        {
            // A rule stops at its first failing check, so an empty field shows only the Required
            // message and not the format, mismatch or length message as well.
            CascadeMode = CascadeMode.StopOnFirstFailure;
            
            When(signUpViewModel => !signUpViewModel.IsSocialSignUp, () =>
            {
                RuleFor(signUp => signUp.Email.Text)
                    .NotEmpty().WithMessage(MitenexStrings.Validation_Required_Label)
                    .EmailAddress().WithMessage(MitenexStrings.Validation_EmailFormat_Label)
                    .OverridePropertyName("Email");

                RuleFor(signUp => signUp.Password.Text)
                    .NotEmpty().WithMessage(MitenexStrings.Validation_Required_Label)
                    .OverridePropertyName("Password");

                // Compares against Password.Text read at validation time; an empty confirmation
                // fails on Required first and never shows the mismatch message.
                RuleFor(signUp => signUp.ConfirmPassword.Text)
                    .NotEmpty().WithMessage(MitenexStrings.Validation_Required_Label)
                    .Equal(signUp => signUp.Password.Text).WithMessage(MitenexStrings.Validation_PasswordsMismatch_Label)
                    .OverridePropertyName("ConfirmPassword");
            });

            RuleFor(signUp => signUp.FirstName.Text)
                    .NotEmpty().WithMessage(MitenexStrings.Validation_Required_Label)
                    .OverridePropertyName("FirstName");

            RuleFor(signUp => signUp.LastName.Text)
                    .NotEmpty().WithMessage(MitenexStrings.Validation_Required_Label)
                    .OverridePropertyName("LastName");

            // Length with a single argument requires exactly that many characters, and the message
            // embeds the same number.
            RuleFor(signUp => signUp.CleanPhoneNumber)
                    .NotEmpty().WithMessage(MitenexStrings.Validation_Required_Label)
                    .Length(Constants.User.RequiredPhoneNumberLength).WithMessage(string.Format(MitenexStrings.SignUp_PhoneNumber_ErrorMessage, Constants.User.RequiredPhoneNumberLength))
                    .OverridePropertyName("PhoneNumber");

            RuleFor(signUp => signUp.Birthdate.Value)
                        .Must((DateTime? date) =>
                        {
                            // A missing birthdate passes, so only an entered date is age-checked.
                            if (!date.HasValue)
                            {
                                return true;
                            }

                            var isValid = false;

                            var birthDate = date.Value;

                            // A future date skips the calculation and stays invalid.
                            if (birthDate <= DateTime.Now)
                            {
                                // The year difference drops by one when this year's birthday
                                // hasn't come yet: 13 years apart with the birthday five days away
                                // gives 12, which fails.
                                var age = DateTime.Now.Year - birthDate.Year;

                                if (birthDate.Month > DateTime.Now.Month ||
                                    (birthDate.Month == DateTime.Now.Month && birthDate.Day > DateTime.Now.Day))
                                {
                                    age -= 1;
                                }

                                isValid = age >= 13;
                            }

                            return isValid;
                        })
                        .WithMessage(string.Format(Strings.UserInfo_Birthday_HelperText, DateFormat.DayMonth.ToString().ToUpper(), 13))
                        .OverridePropertyName("Birthdate");

            // Passes only when the terms flag is true.
            RuleFor(signUp => signUp.AcceptTermsAndConditions)
                .Must(b => b).WithMessage(MitenexStrings.SignUp_AcceptTerms_Error)
                .OverridePropertyName("AcceptTermsAndConditions");
        }
    }
}
