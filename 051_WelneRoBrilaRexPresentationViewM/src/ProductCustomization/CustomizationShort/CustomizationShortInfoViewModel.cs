/*
 * Keeps an observable list of row view models in step with a stream of customization info. A null
 * value clears the list; otherwise the included modifiers either replace the whole list or are
 * merged into it, and the result is ordered by tag, highest first, then by name. Merging updates
 * matching rows in place and uses moves and inserts, so existing row instances and their bindings
 * survive small changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DynamicData;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationShort
{
    public class CustomizationShortInfoViewModel : ViewModel
    {
        public ObservableCollection<ProductCustomizationInfoItemViewModel> Modifiers { get; } =
            new ObservableCollection<ProductCustomizationInfoItemViewModel>();

        public void Init(IObservable<CurrentProductCustomizationInfo?> product, ICollection<IDisposable> lifecycleDisposable)
        {
            // Each call adds a new subscription, handed to lifecycleDisposable through TrackBy.
            product.Subscribe(OnCustomizationChanged).TrackBy(lifecycleDisposable);
        }

        private void OnCustomizationChanged(CurrentProductCustomizationInfo? info)
        {
            if (info is null)
            {
                Modifiers.Clear();
                return;
            }

            UpdateItems(info);
        }

        private void UpdateItems(CurrentProductCustomizationInfo info)
        {
            // A missing IncludedModifiers set is treated as empty, which on the merge path removes
            // every current row.
            var includedModifiers = info.IncludedModifiers?.Modifiers ?? Enumerable.Empty<Modifier>();

            // Example: 3 current rows against 5 included modifiers differ by 2 and force a
            // rebuild, while 4 against 5 take the merge path below.
            if (!Modifiers.Any() || System.Math.Abs(Modifiers.Count - includedModifiers.Count()) > 1)
            {
                var sortedItems = includedModifiers
                    .Select(m => new ProductCustomizationInfoItemViewModel(m))
                    .OrderByDescending(m => m.CustomizationTag, new CustomizationTagComparer())
                    .ThenBy(m => m.Name);

                Modifiers.ReplaceWith(sortedItems);
                return;
            }

            // A row is dropped when no included modifier claims its id through HasId.
            var toRemove = Modifiers.Where(m => !includedModifiers.Any(incl => incl.HasId(m.Id)));
            Modifiers.RemoveMany(toRemove);

            var toAdd = new List<ProductCustomizationInfoItemViewModel>();
            foreach (var item in includedModifiers)
            {
                // An exact id match, ignoring case, is tried first, then HasId; a matched row is
                // updated in place, and only unmatched modifiers become new rows.
                var model = Modifiers.FirstOrDefault(m => string.Equals(m.Id, item.Id, StringComparison.OrdinalIgnoreCase))
                    ?? Modifiers.FirstOrDefault(m => item.HasId(m.Id));
                if (model != null)
                {
                    model.UpdateModel(item);
                }
                else
                {
                    toAdd.Add(new ProductCustomizationInfoItemViewModel(item));
                }
            }

            // New rows join the existing ones in one sorted list that serves as the target order
            // for the loop below.
            var sorted = Modifiers.Concat(toAdd)
                .OrderByDescending(m => m.CustomizationTag, new CustomizationTagComparer())
                .ThenBy(m => m.Name)
                .ToList();

            // Walking the target order from the front fixes each position in turn; a row not yet
            // in Modifiers (index -1) is inserted at its target index, and any other misplaced row
            // is moved there.
            foreach (var item in sorted)
            {
                var currentItemIndex = Modifiers.IndexOf(item);
                var sortedIndex = sorted.IndexOf(item);
                if (currentItemIndex == sortedIndex)
                {
                    continue;
                }

                if (currentItemIndex != -1)
                {
                    Modifiers.Move(currentItemIndex, sortedIndex);
                }
                else
                {
                    Modifiers.Insert(sortedIndex, item);
                }
            }
        }
    }
}
