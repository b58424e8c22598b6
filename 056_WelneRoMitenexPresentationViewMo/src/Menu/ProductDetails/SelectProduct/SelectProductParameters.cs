/*
 * Passes the products to choose from into the picker by storing them as one JSON string under the
 * Items key. The getter deserializes the string on every read, so each access builds a new list. A
 * result of null becomes an empty list.
 */
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Serialization;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct
{
    /// <summary>
    /// The products to choose from, kept in the bundle as JSON.
    /// </summary>
    public class SelectProductParameters : Parameters
    {
        public SelectProductParameters(IReadOnlyCollection<SelectProductItemInfo> items)
        {
            Items = items;
        }

        public IReadOnlyCollection<SelectProductItemInfo> Items
        {
            get => FrameworkJsonSerializer.Deserialize<List<SelectProductItemInfo>>(Bundle.GetString(null, nameof(Items))) ?? new List<SelectProductItemInfo>();
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(Items));
        }
    }
}
