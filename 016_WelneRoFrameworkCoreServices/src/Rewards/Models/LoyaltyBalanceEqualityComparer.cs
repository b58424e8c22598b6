/*
 * Treats two balances as equal when their hash codes match. Two nulls are equal, and null never
 * equals a non-null balance.
 */
using System.Collections.Generic;
namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    public class LoyaltyBalanceEqualityComparer : IEqualityComparer<LoyaltyBalance>
    {
        public bool Equals(LoyaltyBalance x, LoyaltyBalance y)
        {
            return x?.GetHashCode() == y?.GetHashCode();
        }

        public int GetHashCode(LoyaltyBalance obj)
        {
            return obj == null ? 0 : obj.GetHashCode();
        }
    }
}
