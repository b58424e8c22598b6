/*
 * Plain property bag for one combo event: item id, name, quantity, and string lists for extra,
 * added, replaced, removed and option entries.
 */
using System.Collections.Generic;

namespace WelneRo.BrilaRex.Application.Analytics
{
    public class ComboEventModel
    {
        public string ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Quantity is held as a string, not a number.
        /// </summary>
        public string Quantity { get; set; }
        public List<string> Extra { get; set; }
        public List<string> Added { get; set; }
        public List<string> Replaced { get; set; }
        public List<string> Removed { get; set; }
        public List<string> Options { get; set; }
    }
}
