/*
 * Passes a list of product names into the lost-products screen, kept in the bundle as a string
 * array.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.LostProducts
{
    public class LostProductsParameters : Parameters
    {
        public LostProductsParameters(IList<string> lostProductList)
        {
            LostProductList = lostProductList;
        }

        public IList<string> LostProductList
        {
            // Each read builds a new list and returns an empty one when nothing was stored.
            // Changing the returned list therefore leaves the bundle as it was.
            get => Bundle.GetStringArray(nameof(LostProductList))?.ToList() ?? new List<string>();
            set => Bundle.SetStringArray(value?.ToArray(), nameof(LostProductList));
        }
    }
}
