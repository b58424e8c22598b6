/*
 * Holds the contact details entered for an order and derives a formatted summary and an empty flag
 * from them. Values arrive only through HandleResult from the contact-info screen. Each name,
 * phone or email change also notifies Description and IsContactInfoEmpty, since both are computed
 * from those four fields. The embedded navigation row mirrors Description through UpdateItem,
 * after each result and on each non-null order from the stream subscribed in Init. Errors exist as
 * an inline message view model only while ErrorMessage is non-blank, and IsValid sets one when
 * nothing was entered.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderContactInfo
{
    public class OrderContactInfoViewModel : ViewModel
    {
        private string _firstName;
        private string _lastName;
        private string _phone;
        private string _email;
        private InlineMessageViewModel _errorInlineMessageViewModel;

        public OrderContactInfoViewModel(string addContactInfo, string title, Func<Task> contactInfoAction)
        {
            // The first constructor argument becomes the navigation row's title and the second
            // becomes its subtitle.
            ContactInfoNavigationItemViewModel = new ContactInfoNavigationItemViewModel(addContactInfo, title,
                contactInfoAction);
        }

        public string ErrorMessage
        {
            // Derived from the inline message rather than stored, so a missing message reads as an
            // empty string and never as null.
            get => ErrorInlineMessageViewModel?.Message ?? string.Empty;
            set
            {
                // The comparison uses the derived value, so setting null or empty while no message
                // exists changes nothing.
                if (string.Equals(ErrorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Blank text removes the message view model, and any other text replaces it with a
                // new error message.
                ErrorInlineMessageViewModel =
                    string.IsNullOrWhiteSpace(value) ? null : new InlineMessageViewModel(value, InlineMessageType.Error);

                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        public string Key => "OrderContactInfoViewModel";

        public string FirstName
        {
            get => _firstName;
            private set
            {
                if (string.Equals(_firstName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _firstName = value;
                // Description and IsContactInfoEmpty are computed from this field, so bindings to
                // them are told to refresh as well.
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(IsContactInfoEmpty));
                RaisePropertyChanged(nameof(FirstName));
            }
        }

        public string LastName
        {
            get => _lastName;
            private set
            {
                if (string.Equals(_lastName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _lastName = value;
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(IsContactInfoEmpty));
                RaisePropertyChanged(nameof(LastName));
            }
        }

        public string Phone
        {
            get => _phone;
            private set
            {
                if (string.Equals(_phone, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phone = value;
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(IsContactInfoEmpty));
                RaisePropertyChanged(nameof(Phone));
            }
        }

        public string Email
        {
            get => _email;
            private set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }

                _email = value;
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(IsContactInfoEmpty));
                RaisePropertyChanged(nameof(Email));
            }
        }

        public string Description
        {
            // Formats all four fields with the localized template once any one is non-blank; null
            // fields format as empty text, so an email alone still gives a formatted description.
            get => !IsContactInfoEmpty ?
                string.Format(Strings.Checkout_OrderDetails_ContactInfoDescription_FormatText,
                    FirstName, LastName, Phone, Email) : string.Empty;
        }

        /// <summary>
        /// True only when every one of the four fields is null, empty or whitespace.
        /// </summary>
        public bool IsContactInfoEmpty => 
            string.IsNullOrWhiteSpace(FirstName) &&
            string.IsNullOrWhiteSpace(LastName) &&
            string.IsNullOrWhiteSpace(Phone) &&
            string.IsNullOrWhiteSpace(Email);

        public InlineMessageViewModel ErrorInlineMessageViewModel
        {
            get => _errorInlineMessageViewModel;
            private set
            {
                if (Equals(_errorInlineMessageViewModel, value))
                {
                    return;
                }

                _errorInlineMessageViewModel = value;
                // ErrorMessage is read through this instance, so its binding has to refresh
                // whenever the instance changes.
                RaisePropertyChanged(nameof(ErrorMessage));
                RaisePropertyChanged(nameof(ErrorInlineMessageViewModel));
            }
        }

        public ContactInfoNavigationItemViewModel ContactInfoNavigationItemViewModel { get; }

        public void Init(
            IObservable<Core.Services.Order.Models.Order> orderingStateObservable,
            ICollection<IDisposable> lifecycleDisposable)
        {
            orderingStateObservable.Subscribe(OnStateChanged).TrackBy(lifecycleDisposable);
        }

        private void OnStateChanged(Core.Services.Order.Models.Order order)
        {
            if (order == null)
            {
                return;
            }
            // The order's contents are not read; a non-null order only pushes the current
            // Description to the row again.
            ContactInfoNavigationItemViewModel.UpdateItem(Description);
    }

        public bool IsValid()
        {
            // Any earlier error is cleared first, so a valid state always ends with no message.
            ErrorMessage = string.Empty;

            if (IsContactInfoEmpty)
            {
                ErrorMessage = Strings.Checkout_OrderDetails_ContactInfo_Not_Entered_Text;
                return false;
            }
            return true;
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // The row receives every result before the Ok and type checks below.
            ContactInfoNavigationItemViewModel.HandleResult(resultCode, result);
            
            if (resultCode == ResultCode.Ok)
            {
                // Only an Ok ContactInfoResult replaces the fields. The error is then cleared and
                // the row refreshed, so a failed validation disappears once details are entered.
                if (result is ContactInfoResult contactInfoResult)
                {
                    FirstName = contactInfoResult.FirstName;
                    LastName = contactInfoResult.LastName;
                    Phone = contactInfoResult.PhoneNumber;
                    Email = contactInfoResult.Email;
                    ErrorMessage = string.Empty;
                    ContactInfoNavigationItemViewModel.UpdateItem(Description);
                }
            }
        }
    }
}
