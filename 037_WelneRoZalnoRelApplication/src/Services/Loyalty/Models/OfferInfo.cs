/*
 * Offer description whose values are all set once by the constructor behind private setters. The
 * dates are nullable, and the display end date is kept as a string separate from EndDate.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Models
{
    public class OfferInfo
    {
        /// <summary>
        /// No argument is checked, so null names, URLs or dates are stored exactly as given.
        /// </summary>
        public OfferInfo(long id, string name, string termsAndConditions, string imageUrl, DateTime? createdDate, DateTime? startDate, DateTime? endDate, string tag, string displayEndDate)
        {
            Id = id;
            Name = name;
            TermsAndConditions = termsAndConditions;
            ImageUrl = imageUrl;
            CreatedDate = createdDate;
            StartDate = startDate;
            EndDate = endDate;
            Tag = tag;
            DisplayEndDate = displayEndDate;
        }

        public long Id { get; private set; }

        public string Name { get; private set; }

        public string TermsAndConditions { get; private set; }

        public string ImageUrl { get; private set; }

        public DateTime? CreatedDate { get; private set; }

        public DateTime? StartDate { get; private set; }

        public DateTime? EndDate { get; private set; }

        public string Tag { get; private set; }

        public string DisplayEndDate { get; private set; }
    }
}
