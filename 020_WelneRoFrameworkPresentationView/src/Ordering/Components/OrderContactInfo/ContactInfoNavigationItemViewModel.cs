/*
 * Navigation row for contact details, whose subtitle is fixed at construction and whose
 * description and full-info state are pushed in through UpdateItem.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Presentation.Views.NavigationInfoItem;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderContactInfo
{
    public class ContactInfoNavigationItemViewModel : NavigationInfoItemViewModel
    {
        public ContactInfoNavigationItemViewModel(
            string title,
            string subtitle,
            Func<Task> primaryAction) 
            : base(title, primaryAction)
        {
            Subtitle = subtitle;
        }

        public void UpdateItem(string description)
        {
            // Null or empty input only switches to the short form and keeps the previous
            // Description; whitespace is not treated as empty here.
            if (string.IsNullOrEmpty(description))
            {
                IsFullInfo = false;
                return;
            }

            IsFullInfo = true;
            Description = description;
        }

    }
}
