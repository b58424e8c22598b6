/*
 * Displays one size option in the select-size list. The constructor looks up the border, image and
 * three text views once. Bind feeds the image URL, name, cost and calories into them and routes
 * IsSelected to SetSelectedState through a binding on the holder itself. SetSelectedState shows or
 * clears the border and gives the three texts and the image tint one of two theme colours.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

using WelneRo.Framework.Views;
using WelneRo.Framework.Theme;
using WelneRo.Mitenex.Droid.Bindings;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize;
using FFImageLoading.Cross;

namespace WelneRo.Mitenex.Droid.Views.Menu.SelectSize
{
    public class SizeItemViewHolder :
        RecyclerViewBindableItemViewHolder<SelectSizeViewModel, SizeItemViewModel>
    {
        private View BorderView { get; }

        private MvxCachedImageView SizeImageView { get; }

        private TextView SizeNameTextView { get; }

        private TextView SizePriceTextView { get; }

        private TextView SizeCaloriesTextView { get; }

        /// <summary>
        /// Views are found once per holder and reused whenever RecyclerView recycles it for another
        /// size.
        /// </summary>
        public SizeItemViewHolder(View itemView) :
            base(itemView)
        {
            BorderView = itemView.FindViewById<View>(
                Resource.Id.border_view);

            SizeImageView = itemView.FindViewById<MvxCachedImageView>(
                Resource.Id.size_image_view);

            SizeNameTextView = itemView.FindViewById<TextView>(
                Resource.Id.size_name_text_view);

            SizePriceTextView = itemView.FindViewById<TextView>(
                Resource.Id.size_price_text_view);

            SizeCaloriesTextView = itemView.FindViewById<TextView>(
                Resource.Id.size_calories_text_view);
        }

        public override void Bind(BindingSet<SizeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(SizeImageView)
                    .For(v => v.ImagePathBinding())
                    .To(vm => vm.ImageUrl);

            bindingSet
                .Bind(SizeNameTextView)
                    .For(v => v.TextBinding())
                    .To(vm => vm.Name);

            bindingSet
                .Bind(SizePriceTextView)
                    .For(v => v.TextBinding())
                    .To(vm => vm.Cost);

            bindingSet
                .Bind(SizeCaloriesTextView)
                    .For(v => v.TextBinding())
                    .To(vm => vm.Calories);

            // The target is the holder rather than a single view, because a change in selection
            // updates the border, all three texts and the image tint together.
            bindingSet
                .Bind(this)
                    .For(v => v.SetSelectedStateBinding())
                    .To(vm => vm.IsSelected);

        }

        public void SetSelectedState(bool selected)
        {
            // A resource id of 0 removes the background. For example, selected true draws
            // selected_size_border, while false clears it, so a recycled cell never keeps an old
            // border.
            BorderView.SetBackgroundResource(
                selected ? Resource.Drawable.selected_size_border : 0);

            // Colours come from the item view's own context theme, so they follow whatever theme
            // the cell was inflated with.
            Resources.Theme theme = ItemView.Context.Theme;
            Color textColor = selected
                ? theme.GetOnBackgroundVariant2Color()
                : theme.GetOnBackgroundVariant1Color();

            SizeNameTextView.SetTextColor(textColor);
            SizePriceTextView.SetTextColor(textColor);
            SizeCaloriesTextView.SetTextColor(textColor);
            // ValueOf builds a single-colour state list, so the image tint matches the text colour
            // in every view state.
            SizeImageView.ImageTintList = ColorStateList.ValueOf(textColor);
        }
    }
}
