/*
 * A RecyclerView item view holder for one guacamole modifier option in the product details
 * modifiers list. The constructor looks up the child views once, and Bind connects them to the
 * item view model. Selection drives both the item view's selected state and the selection mark.
 * The extra add-on area is handed to a nested ModifiersGroupItemExtraViewHolder, which gets its
 * own view model through a binding.
 */
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Framework.Views;
using Android.Views;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup
{
    public class ModifiersGroupGuacamoleItemViewHolder : RecyclerViewBindableItemViewHolder<IProductDetailsViewModel, ModifiersGroupGuacamoleItemViewModel>
    {
        /// <summary>
        /// Filled from the item layout in the constructor so that Bind can attach bindings to these
        /// views without looking them up again.
        /// </summary>
        private readonly MvxCachedImageView _thumbnailImageView;
        private readonly ImageView _homewreckerBadgeImageView;
        private readonly TextView _titleTextView;
        private readonly TextView _additionalInfoTextView;
        private readonly ImageView _selectionMarkImageView;
        private readonly ModifiersGroupItemExtraViewHolder _extraViewHolder;

        public ModifiersGroupGuacamoleItemViewHolder(View itemView) : base(itemView)
        {
            _thumbnailImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.modifiers_group_item_thumbnail_imageview);
            _homewreckerBadgeImageView = ItemView.FindViewById<ImageView>(Resource.Id.modifiers_group_item_homewrecker_badge_imageview);
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.modifiers_group_item_title_textview);
            _additionalInfoTextView = itemView.FindViewById<TextView>(Resource.Id.modifiers_group_item_additional_info_textview);
            // The nested holder wraps the extra ConstraintLayout, and its view model is assigned
            // later by the Extra binding rather than here.
            _extraViewHolder = new ModifiersGroupItemExtraViewHolder(itemView.FindViewById<global::AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.modifiers_group_item_extra_constraintlayout));
            _selectionMarkImageView = itemView.FindViewById<ImageView>(Resource.Id.modifiers_group_item_selection_mark_imageview);
        }

        public override void Bind(BindingSet<ModifiersGroupGuacamoleItemViewModel> bindingSet)
        {
            // Calling the base first keeps whatever bindings the base view holder registers before
            // the item-specific ones are added.
            base.Bind(bindingSet);

            bindingSet
                .Bind(ItemView)
                .For(v => v.SelectedBinding())
                .To(vm => vm.IsSelected);

            bindingSet
                .Bind(_thumbnailImageView)
                .For(v => v.ImagePathBinding())
                .To(vm => vm.ImageUrl);

            bindingSet
                .Bind(_titleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet
                .Bind(_additionalInfoTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AdditionalInfo);

            // AdditionalInfo feeds two bindings: the text above, and here the visibility of the
            // same TextView, converted to Visible or Gone.
            bindingSet
                .Bind(_additionalInfoTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AdditionalInfo)
                .WithConversion<VisibleGoneValueConverter>();

            // Passes the item's Extra view model into the nested holder, which binds its own child
            // views.
            bindingSet
                .Bind(_extraViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.Extra);

            // The extra area is shown or removed from layout according to AllowAddExtra.
            bindingSet
                .Bind(_extraViewHolder.View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AllowAddExtra)
                .WithConversion<VisibleGoneValueConverter>();

            // A tap anywhere in the extra container runs ToggleExtraCommand.
            bindingSet
                .Bind(_extraViewHolder.View)
                .For(v => v.ClickBinding())
                .To(vm => vm.ToggleExtraCommand);

            // IsSelected drives the selection mark's visibility as well as the item's selected
            // state bound above.
            bindingSet
                .Bind(_selectionMarkImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
