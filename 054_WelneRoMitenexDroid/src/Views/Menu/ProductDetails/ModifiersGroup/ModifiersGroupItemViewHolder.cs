/*
 * Binds one modifier option row in the product customization list to its item view model. The
 * constructor looks up the row's child views once, and Bind connects each of them to a view-model
 * property through FlexiMvvm bindings. IsSelected drives both the row background color and the
 * selection mark. The extra section is a nested view holder: it receives the item's Extra view
 * model, is shown only while AllowAddExtra is true, and sends clicks to ToggleExtraCommand.
 */
using System.Linq.Expressions;
using Android.Content;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using FFImageLoading.Cross;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup
{
    public class ModifiersGroupItemViewHolder : RecyclerViewBindableItemViewHolder<IProductDetailsViewModel, ModifiersGroupItemViewModel>
    {
        private MvxCachedImageView ThumbnailImageView { get; }
        private ImageView VeggieBadgeImageView { get; }
        private TextView TitleTextView { get; }
        private TextView AdditionalInfoTextView { get; }
        private ImageView SelectionMarkImageView { get; }
        private ModifiersGroupItemExtraViewHolder ExtraViewHolder { get; }

        public ModifiersGroupItemViewHolder(View itemView) : base(itemView)
        {
            ThumbnailImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.thumbnail_icon_image_view);
            VeggieBadgeImageView = itemView.FindViewById<ImageView>(Resource.Id.vegie_badge_image_view);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.title_text_view);
            AdditionalInfoTextView = itemView.FindViewById<TextView>(Resource.Id.additional_info_text_view);
            // The extra container is wrapped in its own holder so it can be bound as a unit; Bind
            // reaches its root view through ExtraViewHolder.View.
            ExtraViewHolder = new ModifiersGroupItemExtraViewHolder(itemView.FindViewById<ConstraintLayout>(Resource.Id.extra_container_layout));
            SelectionMarkImageView = itemView.FindViewById<ImageView>(Resource.Id.selection_mark_image_view);
        }

        public override void Bind(BindingSet<ModifiersGroupItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

    #pragma warning disable S103
            // The array holds the two color resources the converter picks between, based on
            // IsSelected.
            bindingSet.Bind(ItemView).For(v => v.SetBackgroundResourceBinding()).To(vm => vm.IsSelected).WithConversion<BoolToColorResourceIdValueConverter>(new []{ Resource.Color.customize_product_item_background_color, Resource.Color.customize_product_modifier_selected_item_background_color });
            bindingSet.Bind(ThumbnailImageView).For(v => v.ImagePathBinding()).To(vm => vm.ImageUrl);
            bindingSet.Bind(VeggieBadgeImageView).For(v => v.VisibilityBinding()).To(vm => vm.IsVeggie).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(AdditionalInfoTextView).For(v => v.TextBinding()).To(vm => vm.AdditionalInfo);
            // AdditionalInfo is bound twice: once as the text and once through
            // VisibleGoneValueConverter, so the view's visibility follows the same value.
            bindingSet.Bind(AdditionalInfoTextView).For(v => v.VisibilityBinding()).To(vm => vm.AdditionalInfo).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(ExtraViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.Extra);
            // The whole extra container is both the visibility target and the tap target for
            // toggling the extra.
            bindingSet.Bind(ExtraViewHolder.View).For(v => v.VisibilityBinding()).To(vm => vm.AllowAddExtra).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(ExtraViewHolder.View).For(v => v.ClickBinding()).To(vm => vm.ToggleExtraCommand);
            bindingSet.Bind(SelectionMarkImageView).For(v => v.VisibilityBinding()).To(vm => vm.IsSelected).WithConversion<VisibleGoneValueConverter>();
    #pragma warning restore S103
        }
    }
}
