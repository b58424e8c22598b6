/*
 * Treats options as equal when their OptionId strings match and ignores Quantity; hashing uses the
 * same Id so it stays consistent with Equals.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Domain.FavoriteProduct
{
    public class OptionsEqualityComparer : IEqualityComparer<Option>
    {
        public bool Equals(Option firstOption, Option secondOption)
        {
            return firstOption.OptionId == secondOption.OptionId;
        }

        public int GetHashCode(Option obj)
        {
            return obj.OptionId.GetHashCode();
        }
    }
}
