/*
 * Immutable fee line (name, description, amount). Newtonsoft.Json builds it through the marked
 * constructor, so JSON that lacks a name or description fails during deserialization.
 */
using FlexiMvvm;
using Newtonsoft.Json;
using System;

namespace WelneRo.Framework.Ordering.Legacy.FeeDetails
{
    [Preserve(AllMembers = true)]
    [JsonObject]
    public sealed class FeeItem
    {
        [JsonConstructor]

        public FeeItem(
            string name,
            string description,
            double amount)
        {
            // Only the two strings are required; Amount accepts any double, including zero or
            // negative values.
            if (name == null) throw new ArgumentNullException(nameof(name));
            if (description == null) throw new ArgumentNullException(nameof(description));

            Name = name;
            Description = description;
            Amount = amount;
        }
        public string Name { get; }

        public string Description { get; }

        public double Amount { get; }
    }
}
