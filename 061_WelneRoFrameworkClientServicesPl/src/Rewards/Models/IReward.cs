/*
 * A reward with ID, name, description and image URL, nullable created, start and end dates, and a
 * separate display string for the end date.
 */
using System;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface IReward
    {
        long Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string ImageUrl { get; set; }
        DateTime? CreatedDate { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        string DisplayEndDate { get; set; }
    }
}
