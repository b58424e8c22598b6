using System;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Models
{
    /// <summary>
    /// Read-only reward model; all values are set once, through the constructor or (the dates) an
    /// object initializer.
    /// </summary>
    public class RewardInfo
    {
        public RewardInfo(long id, string name, string description, string imageUrl, long pointsToUnlock)
        {
            Id = id;
            Name = name;
            Description = description;
            ImageUrl = imageUrl;
            PointsToUnlock = pointsToUnlock;
        }

        public long Id { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public string ImageUrl { get; private set; }

        /// <summary>
        /// Point total a member needs before this reward unlocks.
        /// </summary>
        public long PointsToUnlock { get; private set; }

        public DateTime? CreatedDate { get; init; }

        public DateTime? StartDate { get; init; }

        public DateTime? EndDate { get; init; }
    }
}
