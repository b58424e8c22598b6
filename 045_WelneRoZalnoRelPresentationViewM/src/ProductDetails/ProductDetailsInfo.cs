/*
 * Bundles a product with its chosen size, replacement ingredients and additions. The input
 * sequences are copied into lists at construction, so later changes to the caller's sequences are
 * not seen. A null input is swapped for an empty list on first read, so Customizations and
 * SelectedAdditions never return null.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    public class ProductDetailsInfo
    {
        private List<string> _replacements;
        private List<string> _additions;

        public ProductDetailsInfo(Product product,
            string sizeId,
            IEnumerable<string> ingredients,
            IEnumerable<string> additions)
        {
            Product = product;
            SizeId = sizeId;

            _replacements = ingredients?.ToList();
            _additions = additions?.ToList();
        }

        public Product Product { get; private set; }

        public string SizeId { get; private set; }

        public IReadOnlyCollection<string> Customizations => _replacements ?? (_replacements = new List<string>());

        public IReadOnlyCollection<string> SelectedAdditions => _additions ?? (_additions = new List<string>());
    }
}
