/*
 * Carries the size picker's input across navigation. Each value is stored in the framework bundle
 * under its own property name, so it survives the view model being recreated, and the sizes travel
 * as one JSON string.
 */
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Serialization;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize
{
    /// <summary>
    /// The combo slot whose size is picked, its sizes (kept in the bundle as JSON), whether a
    /// modifier must be picked next, and the size selected now.
    /// </summary>
    public class SelectSizeParameters : Parameters
    {
        /// <summary>
        /// Writes every value through the private setters into the bundle; no fields hold a copy.
        /// </summary>
        public SelectSizeParameters(string comboBundleMenuItemId, IReadOnlyCollection<ProductSize> sizes, bool isMustSelectModifier, string selectedSizeId)
        {
            ComboBundleMenuItemId = comboBundleMenuItemId;
            Sizes = sizes;
            IsMustSelectModifier = isMustSelectModifier;
            SelectedSizeId = selectedSizeId;
        }

        public string ComboBundleMenuItemId
        {
            // Reads null when the key was never written.
            get => Bundle.GetString(null, nameof(ComboBundleMenuItemId));
            private set => Bundle.SetString(value, nameof(ComboBundleMenuItemId));
        }

        public IReadOnlyCollection<ProductSize> Sizes
        {
            // Each read deserializes the stored JSON again, so every caller gets a new list. A
            // missing or null payload yields an empty list rather than null.
            get => FrameworkJsonSerializer.Deserialize<List<ProductSize>>(Bundle.GetString(null, nameof(Sizes))) ?? new List<ProductSize>();
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(Sizes));
        }

        public bool IsMustSelectModifier
        {
            // Reads false when the key is absent.
            get => Bundle.GetBool(false, nameof(IsMustSelectModifier));
            private set => Bundle.SetBool(value, nameof(IsMustSelectModifier));
        }

        public string SelectedSizeId
        {
            get => Bundle.GetString(null, nameof(SelectedSizeId));
            private set => Bundle.SetString(value, nameof(SelectedSizeId));
        }
    }
}
