/*
 * Holds one add-to-cart event as strings and string lists, stamping the local time and date once
 * at construction. The list properties start null.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.BrilaRex.Application.Analytics
{
    public class AddToCartEventModel
    {
        public AddToCartEventModel()
        {
            DateTime now = DateTime.Now;

            // Gives, for example, "14:05:09 GMT+02:00": 24-hour time, literal GMT, then the local
            // UTC offset.
            Time = now.ToString("HH:mm:ss \"GMT\"zzz");
            // The date's layout follows the current culture's short date pattern.
            StartDate = now.ToShortDateString();
        }

        public string ScreenName { get; set; }
        public string ItemCategory { get; set; }
        public string ItemId { get; set; }
        public string ItemName { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string StartDate { get; set; }
        public string Time { get; set; }

        public string Sides { get; set; }
        public string Size { get; set; }

        public List<string> Extra { get; set; }
        public List<string> Added { get; set; }
        public List<string> Replaced { get; set; }
        public List<string> Removed { get; set; }
        public List<string> Options { get; set; }

        public bool IsComboMode { get; set; }
        public bool IsChoose2ComboMode { get; set; }
    }
}
