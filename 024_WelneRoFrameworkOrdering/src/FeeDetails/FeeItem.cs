/*
 * Immutable fee line holding a name, a description and an amount, which Newtonsoft.Json builds
 * through its constructor.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering.FeeDetails;

[JsonObject]
public sealed class FeeItem
{
    public string Name { get; }

    public string Description { get; }

    public double Amount { get; }

    /// <summary>
    /// Deserialization also goes through these null checks, so JSON without a name or description
    /// fails with ArgumentNullException.
    /// </summary>
    [JsonConstructor]
    public FeeItem(string name, string description, double amount)
    {
        if (name == null)
            throw new ArgumentNullException(nameof(name));

        if (description == null)
            throw new ArgumentNullException(nameof(description));

        Name = name;
        Description = description;
        Amount = amount;
    }
}
