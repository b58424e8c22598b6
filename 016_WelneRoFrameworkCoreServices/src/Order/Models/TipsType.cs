/*
 * A closed set of tip types built on Enumeration<string>, with Dollars and Percent as shared
 * instances.
 */
using System;
using System.Runtime.Serialization;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    [Serializable]
    public class TipsType : Enumeration<string>
    {
        private const string DollarsIdentifier = "dollars";
        private const string PercentIdentifier = "percent";

        /// <summary>
        /// Lets the [Serializable] type be rebuilt through the base class's serialization support.
        /// </summary>
        protected TipsType(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        public TipsType(string name) : base(name)
        {
        }

        public static TipsType Dollars { get; } = new TipsType(DollarsIdentifier);
        public static TipsType Percent { get; } = new TipsType(PercentIdentifier);

        /// <summary>
        /// Matches ignoring case, so "PERCENT" yields the shared Percent instance. Any other text,
        /// including null, yields null rather than a new instance.
        /// </summary>
        public static TipsType GetFromTipIdentifier(string tipIdentifier)
        {
            TipsType tipsType = null;

            if (string.Equals(tipIdentifier, DollarsIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                tipsType = Dollars;
            }
            else if (string.Equals(tipIdentifier, PercentIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                tipsType = Percent;
            }

            return tipsType;
        }
    }
}
