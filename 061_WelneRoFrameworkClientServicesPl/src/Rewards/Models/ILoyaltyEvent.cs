/*
 * A loyalty history entry: a date, title and description, plus a type and value, both kept as
 * strings.
 */
using System;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface ILoyaltyEvent
    {
        DateTime Date { get; set; }
        string Description { get; set; }
        string EventTitle { get; set; }
        string EventType { get; set; }
        string EventValue { get; set; }
    }
}
