/*
 * Carries the data for one add-to-cart analytics event as settable properties with no logic;
 * quantity, price and start date are kept as strings, not as numbers or dates.
 */
namespace WelneRo.Framework.Application.Analytics
{
    using System.Collections.Generic;

    public class AddToCartEventModel
    {
        public string ScreenName { get; set; }
        public string ItemName { get; set; }
        public string ItemId { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string StartDate { get; set; }
        public string Size { get; set; }
        public bool IsUpSell { get; set; }
        public Dictionary<string, List<string>> Customizations { get; set; }
        public Dictionary<string, string> ExtraItems { get; set; }
    }
}
