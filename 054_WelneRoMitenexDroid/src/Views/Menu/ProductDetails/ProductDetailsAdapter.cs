/*
 * Feeds the product details list by mapping each section header and each item view model to a
 * numeric view type and inflating the layout and view holder for that type. The number returned by
 * OnGetSectionHeaderViewType or OnGetItemViewType is the viewType that
 * OnCreateSectionHeaderViewHolder or OnCreateItemViewHolder switches on, so the constants at the
 * bottom tie the two halves together. Headers use types 1, 2, 4, 8, 10 and 11, and items use 3, 6
 * and 9. Any type the create methods do not know becomes a hidden empty row.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Components.ComboGroup;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    public class ProductDetailsAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        public ProductDetailsAdapter(RecyclerView recyclerView) : base(recyclerView) { }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            // Inflating with attachToRoot false gives each layout the parent's layout params and
            // leaves attaching the view to the RecyclerView.
            var layoutInflater = LayoutInflater.From(parent.Context);
            // Case labels must match what OnGetSectionHeaderViewType returns. A header type added
            // there without a case here renders as the hidden row below.
            switch (viewType)
            {
                case 1:
                    var headerView = layoutInflater.Inflate(Resource.Layout.item_product_details_header, parent, false);
                    return new ProductDetailsHeaderViewHolder(headerView);
                case 2:
                    var modifiersGroupHeaderView = layoutInflater.Inflate(Resource.Layout.item_product_details_modifiers_group_header, parent, false);
                    return new ModifiersGroupHeaderViewHolder(modifiersGroupHeaderView);
                case 4:
                    var productDetailsResetProductHeaderView = layoutInflater.Inflate(Resource.Layout.item_product_details_reset_product_header, parent, false);
                    return new ProductDetailsResetProductHeaderViewHolder(productDetailsResetProductHeaderView);
                case 10:
                    var productDetailsNutritionInformationHeaderView = layoutInflater.Inflate(Resource.Layout.item_product_details_nutrition_information, parent, false);
                    return new ProductDetailsNutritionInformationViewHolder(productDetailsNutritionInformationHeaderView);
                case 11:
                    var addSpecialInstructionsGroupeaderView = layoutInflater.Inflate(Resource.Layout.item_product_details_add_instructions_group_header, parent, false);
                    return new AddSpecialInstructionsGroupHeaderViewHolder(addSpecialInstructionsGroupeaderView);
                case 8:
                    var comboGroupHeaderView = layoutInflater.Inflate(Resource.Layout.item_product_details_combo_group_header, parent, false);
                    return new ComboGroupHeaderViewHolder(comboGroupHeaderView);
                // A bare View set to Gone still holds a position in the list but takes no space on
                // screen.
                default:
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                    {
                        Visibility = ViewStates.Gone,
                    });
            }
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);
            // Only the item types 3, 6 and 9 have layouts. Any other number returned by
            // OnGetItemViewType falls through to the hidden row.
            switch (viewType)
            {
                case 3:
                    var modifiersGroupItemView = layoutInflater.Inflate(Resource.Layout.item_product_details_modifiers_group_item, parent, false);
                    return new ModifiersGroupItemViewHolder(modifiersGroupItemView);
                case 6:
                    var modifiersGroupGuacamoleItemView = layoutInflater.Inflate(Resource.Layout.item_product_details_modifiers_group_guacamole_item, parent, false);
                    return new ModifiersGroupGuacamoleItemViewHolder(modifiersGroupGuacamoleItemView);
                case 9:
                    var comboGroupItemView = layoutInflater.Inflate(Resource.Layout.item_product_details_combo_group_item, parent, false);
                    return new ComboGroupItemViewHolder(comboGroupItemView);
                default:
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                    {
                        Visibility = ViewStates.Gone,
                    });
            }
        }

        /// <summary>
        /// Patterns are tested in order, and the guacamole case comes before the general modifiers
        /// item case. So if a guacamole view model is also a ModifiersGroupItemViewModel, it still
        /// gets its own layout.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case ModifiersGroupGuacamoleItemViewModel _:
                    return ModifiersGroupGuacamoleItemType;
                case ModifiersGroupItemViewModel _:
                    return ModifiersGroupItemType;
                case ComboGroupItemViewModel _:
                    return ComboGroupItemType;
                default:
                    return base.OnGetItemViewType(item);
            }
        }

        /// <summary>
        /// Chooses the header layout by the group object's runtime type. The nutrition information
        /// view model is shown as a section header, not as an item. Groups that match no case take
        /// the base adapter's item-type result.
        /// </summary>
        protected override int OnGetSectionHeaderViewType(object group)
        {
            switch (group)
            {
                case ProductDetailsHeaderViewModel _:
                    return HeaderType;
                case ModifiersGroupHeaderViewModel _:
                    return ModifiersGroupHeaderType;
                case ProductDetailsResetProductHeaderViewModel _:
                    return ResetProductHeaderType;
                case ProductDetailsNutritionInformationItemViewModel _:
                    return NutritionInformationType;
                case AddSpecialInstructionsGroupHeaderViewModel _:
                    return AddSpecialInstructionsGroupHeaderType;
                case ComboGroupHeaderViewModel _:
                    return ComboGroupHeaderType;
                default:
                    return base.OnGetItemViewType(group);
            }
        }

        /// <summary>
        /// Header and item types share one number range, and every value here is distinct, so a
        /// number alone tells which layout to build. These values must match the case labels in
        /// both create methods.
        /// </summary>
        const int HeaderType = 1;
        const int ModifiersGroupHeaderType = 2;
        const int ModifiersGroupItemType = 3;
        const int ResetProductHeaderType = 4;
        const int ModifiersGroupGuacamoleItemType = 6;
        const int ComboGroupHeaderType = 8;
        const int ComboGroupItemType = 9;
        const int NutritionInformationType = 10;
        const int AddSpecialInstructionsGroupHeaderType = 11;
    }
}
