/*
 * Groups the item view models of combo groups under one header view model, with lookups by id, a
 * reset of selections, and a check that every group has a chosen product. Items builds a new typed
 * list from the base items on every read, so lookups always see the current contents, but changes
 * to the returned list do not reach the collection. Validate sets or clears each group's error
 * message and reports whether all groups passed.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public class ComboGroupObservableCollection : GroupingObservableCollection, IValidatableGroup
    {
        public ComboGroupObservableCollection(ComboGroupHeaderViewModel key)
            : base(key)
        {
        }

        public ComboGroupObservableCollection(ComboGroupHeaderViewModel key, IEnumerable<ComboGroupItemViewModel> items)
            : base(key, items)
        {
        }

        public new ComboGroupHeaderViewModel Key => (ComboGroupHeaderViewModel)base.Key;

        /// <summary>
        /// Casts every stored item, so only ComboGroupItemViewModel instances may be added, as
        /// AddComboItem does; any other item type makes this throw.
        /// </summary>
        public IList<ComboGroupItemViewModel> Items => base.Items.Cast<ComboGroupItemViewModel>().ToList();

        public void AddComboItem(ComboGroupItemViewModel comboGroupItem)
        {
            Add(comboGroupItem);
        }

        public ComboGroupItemViewModel GetComboGroupItemById(string comboGroupId) => Items
            .FirstOrDefault(x => x.Id == comboGroupId);

        /// <summary>
        /// Searches the product choices of all groups in order and returns the first id match, or
        /// null.
        /// </summary>
        public ComboProductItemViewModel GetComboProductItemById(string comboProductId) => Items
            .SelectMany(x => x.ProductItems)
            .FirstOrDefault(x => x.Id == comboProductId);

        public void ResetSelections()
        {
            foreach (var item in Items)
            {
                var selection = item.ProductItems
                    .FirstOrDefault(product => product.IsSelected);

                // Only the first selected choice in each group is cleared; SetSelection(null) sets
                // its IsSelected to false.
                selection?.SetSelection(null);
            }
        }

        public bool Validate()
        {
            var isValid = true;

            // Keeps looping after a failure so that every group's message is updated; an empty
            // collection returns true.
            foreach (var item in Items)
            {
                var selection = item.ProductItems
                  .FirstOrDefault(product => product.IsSelected);

                if (selection == null)
                {
                    item.ErrorMessage = Strings.ComboBundle_Validation_Error;

                    isValid = false;
                    continue;
                }

                item.ErrorMessage = string.Empty;
            }

            return isValid;
        }
    }
}
