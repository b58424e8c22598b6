/*
 * A tip amount together with its type, compared by value.
 */
using System;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class Tip
    {
        public Tip(double tipAmount, TipsType tipsType)
        {
            TipAmount = tipAmount;
            // A null type is rejected here, although the setter accepts one later.
            TipsType = tipsType.NotNull();
        }

        public double TipAmount { get; set; }

        public TipsType TipsType { get; set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj == null)
            {
                return false;
            }

            if (!(obj is Tip tip))
            {
                return false;
            }

            // Amounts count as equal within 0.00001, so 2.0 and 2.000005 match when the types are
            // equal.
            return Equals(TipsType, tip.TipsType) && Math.Abs(TipAmount - tip.TipAmount) < 0.00001;
        }

        public override int GetHashCode()
        {
            // A null TipsType makes the XOR null, and ?? turns that into 0.
            return (TipAmount.GetHashCode() ^ TipsType?.GetHashCode()) ?? 0;
        }
    }
}
