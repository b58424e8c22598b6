/*
 * Plain data for one loyalty history entry: when it happened, descriptive text, and its type and
 * value as strings.
 */
using System;
namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    public class LoyaltyEvent
    {
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public string EventTitle { get; set; }
        public string EventType { get; set; }
        public string EventValue { get; set; }
    }
}
