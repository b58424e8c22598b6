/*
 * Favorite product identified by Id and Size, with lists of addition and customization options.
 * Equality goes through FavoriteProductComparer, which also requires the two products to hold the
 * same option Ids.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System.Collections.Generic;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Application.Domain.FavoriteProduct
{
    public class FavoriteProduct : System.IEquatable<FavoriteProduct>
    {
        /// <summary>
        /// Backing lists that stay null until first read.
        /// </summary>
        private IList<Option> _additions;
        private IList<Option> _customizations;

        public FavoriteProduct(long id, string size)
        {
            Guard.NotNull(id, nameof(id));
            
            Id = id;
            Size = size;
        }

        public long Id { get; private set; }
        public string Size { get; private set; }
        public IList<Option> Additions
        {
            // Lazily creates an empty list, so readers never get null; assigning null only resets
            // it to a new empty list on the next read.
            get => _additions ?? (_additions = new List<Option>());
            set => _additions = value;
        }
        public IList<Option> Customizations
        {
            get => _customizations ?? (_customizations = new List<Option>());
            set => _customizations = value;
        }

        /// <summary>
        /// Returns false when other is null, because FavoriteProductComparer checks both arguments
        /// for null first.
        /// </summary>
        public bool Equals(FavoriteProduct other)
        {
            return FavoriteProductComparer.Compare(this, other);
        }
    }
}
