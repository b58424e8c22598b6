/*
 * Defines a fixed set of category display modes as string-identified singletons, ItemsAsSizes and
 * Unspecified, and maps raw text onto them through Convert. The private constructor keeps callers
 * to these instances, while the protected one rebuilds an instance from serialization data.
 */
using WelneRo.Framework.Domain.Base;
using System;
using System.Runtime.Serialization;

namespace WelneRo.Mitenex.Application.Services.Menu.Models
{
    public class CategoryDisplayMode : Enumeration<string>
    {
        public const string ItemsAsSizesIdentifier = "itemsassizes";
        public const string UnspecifiedIdentifier = "unspecified";

        protected CategoryDisplayMode(SerializationInfo serializationInfo, StreamingContext streamingContext)
                : base(serializationInfo, streamingContext)
        {
        }

        private CategoryDisplayMode(string id) : base(id)
        {
        }

        /// <summary>
        /// Matching ignores case, so "ItemsAsSizes" yields ItemsAsSizes. Null, empty or any other
        /// text yields Unspecified, so the result is never null.
        /// </summary>
        public static CategoryDisplayMode Convert(string value)
        {
            CategoryDisplayMode mode = null;

            if (String.Equals(value, ItemsAsSizesIdentifier, StringComparison.OrdinalIgnoreCase))
            {
                mode = ItemsAsSizes;
            }
            else
            {
                mode = Unspecified;
            }

            return mode;
        }

        public static CategoryDisplayMode ItemsAsSizes { get; } = new CategoryDisplayMode("itemsassizes");
        public static CategoryDisplayMode Unspecified { get; } = new CategoryDisplayMode("unspecified");
    }
}
