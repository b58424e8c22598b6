/*
 * Turns a product-details list into row views for a grouped recycler view. Each group object is
 * given a section header view type, and each item a row view type, picked by the object's runtime
 * type and mapped to the integer constants below. The base adapter then passes that number to the
 * matching factory, which inflates a layout and wraps it in its view holder. Any number a factory
 * has no case for gets an invisible placeholder holder, so unmatched kinds render as nothing. The
 * two type lookups and the two factories must agree on these numbers for a row to get its layout.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Components.ComboGroup;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Tacos
{
    public class TacosAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// View-type numbers shared by the type lookups and the factories. Each value is distinct,
        /// so a number picked for one view model maps to one layout.
        /// </summary>
        private const int HeaderType = 1;
        private const int ModifiersGroupHeaderType = 2;
        private const int ProductDetailsResetProductHeaderType = 3;
        private const int TacosProductGroupHeaderViewModel = 4;
        private const int TacosProductGroupActionViewModel = 5;
        private const int ModifiersGroupGuacamoleItemType = 6;
        private const int ModifiersGroupItemType = 7;
        private const int ComboGroupHeaderType = 8;
        private const int ComboGroupItemType = 9;
        private const int ProductDetailsNutritionInformationType = 10;
        private const int AddSpecialInstructionsGroupHeaderType = 11;

        /// <summary>
        /// Takes the same recycler view that the activity then attaches this adapter to.
        /// </summary>
        public TacosAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        /// <summary>
        /// Receives numbers produced by OnGetSectionHeaderViewType. Layouts are inflated with
        /// attachToRoot false so that the recycler view, not the inflater, adds the row to the
        /// parent.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case HeaderType:
                    var productDetailsHeaderView = layoutInflater.Inflate(Resource.Layout.item_product_details_header, parent, false);
                    return new ProductDetailsHeaderViewHolder(productDetailsHeaderView);
                case ModifiersGroupHeaderType:
                    var modifiersHeaderView = layoutInflater.Inflate(Resource.Layout.item_modifiers_group_header, parent, false);
                    return new ModifiersGroupHeaderViewHolder(modifiersHeaderView);
                case ProductDetailsResetProductHeaderType:
                    var productDetailsResetProductHeaderView = layoutInflater.Inflate(Resource.Layout.item_product_details_reset_product_header, parent, false);
                    return new ProductDetailsResetProductHeaderViewHolder(productDetailsResetProductHeaderView);
                // Nutrition information is a group-level object here, so it is drawn as a section
                // header rather than as an item row.
                case ProductDetailsNutritionInformationType:
                    var view = layoutInflater.Inflate(Resource.Layout.item_product_details_nutrition_information, parent, false);
                    return new ProductDetailsNutritionInformationViewHolder(view);
                case AddSpecialInstructionsGroupHeaderType:
                    var addSpecialInstructionsGroupHeaderView = layoutInflater.Inflate(Resource.Layout.item_add_special_instructions_group_header, parent, false);
                    return new AddSpecialInstructionsGroupHeaderViewHolder(addSpecialInstructionsGroupHeaderView);
                // Taco product groups use two header view types, header and action, each inflated
                // from its own layout.
                case TacosProductGroupHeaderViewModel:
                    var tacosProductGroupHeaderView = layoutInflater.Inflate(Resource.Layout.item_tacos_product_group_header, parent, false);
                    return new TacosProductGroupHeaderViewHolder(tacosProductGroupHeaderView);
                case TacosProductGroupActionViewModel:
                    var tacosProductGroupActionView = layoutInflater.Inflate(Resource.Layout.item_tacos_product_group_action, parent, false);
                    return new TacosProductGroupActionViewHolder(tacosProductGroupActionView);
                case ComboGroupHeaderType:
                    var comboGroupHeaderView = layoutInflater.Inflate(Resource.Layout.item_combo_group_header, parent, false);
                    return new ComboGroupHeaderViewHolder(comboGroupHeaderView);
                // A view set to Gone takes no layout space, so an unmatched header holds its list
                // position without showing anything.
                default:
                    return new RecyclerViewObservableEmptyViewHolder(
                        new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        /// <summary>
        /// Only three item kinds have layouts here: plain modifiers, guacamole modifiers and combo
        /// items. Their numbers come from OnGetItemViewType.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case ModifiersGroupItemType:
                    var modifierItemView = layoutInflater.Inflate(Resource.Layout.item_modifiers_group_item, parent, false);
                    return new ModifiersGroupItemViewHolder(modifierItemView);
                case ModifiersGroupGuacamoleItemType:
                    var guacamoleItemView = layoutInflater.Inflate(Resource.Layout.item_modifiers_group_guacamole_item, parent, false);
                    return new ModifiersGroupGuacamoleItemViewHolder(guacamoleItemView);
                case ComboGroupItemType:
                    var comboGroupItemView = layoutInflater.Inflate(Resource.Layout.item_combo_group, parent, false);
                    return new ComboGroupItemViewHolder(comboGroupItemView);
                // Any other number gets the same hidden placeholder as unmatched headers.
                default:
                    return new RecyclerViewObservableEmptyViewHolder(
                        new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            // The guacamole view model is tested before the general modifier one. If it also
            // counts as a ModifiersGroupItemViewModel, it still gets its own layout.
            if (item is ModifiersGroupGuacamoleItemViewModel)
                return ModifiersGroupGuacamoleItemType;
            if (item is ModifiersGroupItemViewModel)
                return ModifiersGroupItemType;
            if (item is ComboGroupItemViewModel)
                return ComboGroupItemType;

            // Anything else is left to the base adapter's own numbering.
            return base.OnGetItemViewType(item);
        }

        /// <summary>
        /// Checks run in order and the first match wins, so a group object matching several types
        /// takes the earliest one.
        /// </summary>
        protected override int OnGetSectionHeaderViewType(object group)
        {
            if (group is ProductDetailsHeaderViewModel)
                return HeaderType;
            if (group is ProductDetailsResetProductHeaderViewModel)
                return ProductDetailsResetProductHeaderType;
            if (group is ProductDetailsNutritionInformationItemViewModel)
                return ProductDetailsNutritionInformationType;
            if (group is AddSpecialInstructionsGroupHeaderViewModel)
                return AddSpecialInstructionsGroupHeaderType;
            if (group is ModifiersGroupHeaderViewModel)
                return ModifiersGroupHeaderType;
            if (group is TacosProductGroupHeaderViewModel)
                return TacosProductGroupHeaderViewModel;
            if (group is TacosProductGroupActionViewModel)
                return TacosProductGroupActionViewModel;
            if (group is ModifiersGroupGuacamoleItemViewHolder)
                return ModifiersGroupGuacamoleItemType;
            if (group is ModifiersGroupItemViewHolder)
                return ModifiersGroupItemType;
            if (group is ComboGroupHeaderViewModel)
                return ComboGroupHeaderType;

            return base.OnGetItemViewType(group);
        }
    }
}
