/*
 * Immutable line of a past order: its name, total cost, availability and options.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Domain.RecentOrders
{
    public class RecentOrderProduct
    {
        public RecentOrderProduct(string name, double totalCost, IEnumerable<RecentOrderOption> options, bool isAvailable = true)
        {
            this.Name = name;
            this.TotalCost = totalCost;
            // Null options become an empty list. Availability defaults to true when it is not
            // given.
            this.Options = (options?.ToList()) ?? new List<RecentOrderOption>();
            this.IsAvailable = isAvailable;
        }

        public string Name { get; }

        public double TotalCost { get; }

        public bool IsAvailable { get; }

        public IReadOnlyCollection<RecentOrderOption> Options { get; }
    }
}
