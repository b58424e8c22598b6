/*
 * A past order's product line whose options are held privately and replaced as a whole through
 * SetOptions, where null clears them.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class RecentProduct
    {
        private readonly List<RecentProductOption> _options = new List<RecentProductOption>();

        public string Name { get; set; }
        public int Quantity { get; set; }
        public double TotalCost { get; set; }

        /// <summary>
        /// Returns the list itself through a read-only interface.
        /// </summary>
        public IReadOnlyCollection<RecentProductOption> Options => _options;
        public void SetOptions(IEnumerable<RecentProductOption> options)
        {
            _options.Clear();
            if (options != null)
            {
                _options.AddRange(options);
            }
        }
    }
}
