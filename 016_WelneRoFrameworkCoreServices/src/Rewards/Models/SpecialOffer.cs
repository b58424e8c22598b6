/*
 * Special offer entity with a long id, display text, an image and optional dates. It is excluded
 * from code coverage and overrides the hash code that LoyaltyBalance mixes into its comparisons.
 */
using System;
using System.Diagnostics.CodeAnalysis;
namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    [ExcludeFromCodeCoverage]
    public class SpecialOffer : Entity<long>
    {
        /// <summary>
        /// Every parameter has a default, so new SpecialOffer() gives id 0 and all other fields
        /// null.
        /// </summary>
        public SpecialOffer(long id = 0, string name = null, string description = null, string imageUrl = null, DateTime? createdDate = null, DateTime? startDate = null, DateTime? endDate = null, string displayEndDate = null)
        {
            Id = id;
            Name = name;
            Description = description;
            ImageUrl = imageUrl;
            CreatedDate = createdDate;
            StartDate = startDate;
            EndDate = endDate;
            DisplayEndDate = displayEndDate;
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public string ImageUrl { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string DisplayEndDate { get; set; }

        /// <summary>
        /// Combines the base entity hash with each field by multiplying by 397 and then XORing;
        /// unchecked lets the multiplication wrap on overflow instead of throwing. Null strings and
        /// dates without a value add 0. DisplayEndDate is left out, so offers that differ only
        /// there hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Description != null ? Description.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ImageUrl != null ? ImageUrl.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ CreatedDate.GetHashCode();
                hashCode = (hashCode * 397) ^ StartDate.GetHashCode();
                hashCode = (hashCode * 397) ^ EndDate.GetHashCode();
                return hashCode;
            }
        }
    }
}
