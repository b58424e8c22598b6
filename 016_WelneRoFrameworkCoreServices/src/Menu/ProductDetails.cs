/*
 * Read-only bundle of a product's display data, filled once by the constructor. The setters are
 * private, so nothing outside the class can change which objects it points to.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Menu
{
    public class ProductDetails
    {
        /// <summary>
        /// Stores every argument as given, with no null checks and no copies. The extensions map
        /// keeps the caller's instance and key comparison, and the lists stay open to edits by
        /// whoever holds them.
        /// </summary>
        public ProductDetails(string description, IDictionary<string, string> extensions, string id, Images images, string name, string tip, IList<Label> labels, IList<string> selectedModifiersIds, IList<ProductSize> sizes, Availability availability, IList<ModifiersGroup> modifiersGroups)
        {
            Description = description;
            Extensions = extensions;
            Id = id;
            Images = images;
            Name = name;
            Tip = tip;
            Labels = labels;
            SelectedModifiersIds = selectedModifiersIds;
            Sizes = sizes;
            Availability = availability;
            ModifiersGroups = modifiersGroups;
        }

        public string Description { get; private set; }
        public IDictionary<string, string> Extensions { get; private set; }
        public string Id { get; private set; }
        public Images Images { get; private set; }
        public string Name { get; private set; }
        public string Tip { get; private set; }
        public IList<Label> Labels { get; private set; }
        public IList<string> SelectedModifiersIds { get; private set; }
        public IList<ProductSize> Sizes { get; private set; }
        public Availability Availability { get; private set; }
        public IList<ModifiersGroup> ModifiersGroups { get; private set; }
    }
}
