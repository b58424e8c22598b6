/*
 * Shows one product option inside a combo bundle and reports taps on it. The child views are
 * looked up once in the constructor. Bind connects the image, name, action, cost, calories and
 * selection state to ComboProductItemViewModel properties. A tap hands the current item to the
 * bundle context's selection command. The holder never changes selection itself; it only reflects
 * IsSelected through the check mark's visibility and the border's background.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using System;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Components.ComboGroup
{
    public class ComboProductItemViewHolder : RecyclerViewBindableItemViewHolder<IComboBundleViewModel, ComboProductItemViewModel>
    {
        #region Constructors

        public ComboProductItemViewHolder(View itemView) : base(itemView)
        {
            BorderView = itemView.FindViewById<View>(Resource.Id.choice_item_border);
            ProductImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.product_iv);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.choice_item_name);
            ActionTextView = itemView.FindViewById<TextView>(Resource.Id.action_tv);
            CostTextView = itemView.FindViewById<TextView>(Resource.Id.cost_tv);
            CaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.calories_tv);
            CheckMarkImageView = itemView.FindViewById<ImageView>(Resource.Id.check_mark_iv);

            // The click handler is attached once per holder rather than on every bind, and it
            // reads Item when the tap happens, so a recycled holder reports whichever item it
            // currently shows.
            ItemView.ClickWeakSubscribe(SelectItem_OnClick);
        }

        #endregion

        #region Props

        private View BorderView { get; }
        private MvxCachedImageView ProductImageView { get; }
        private TextView NameTextView { get; }
        private TextView ActionTextView { get; }
        private TextView CostTextView { get; }
        private TextView CaloriesTextView { get; }
        private ImageView CheckMarkImageView { get; }

        #endregion

        public override void Bind(BindingSet<ComboProductItemViewModel> bindingSet)
        {
            // The base bindings are set up first, and this holder's own view bindings are then
            // added to the same binding set.
            base.Bind(bindingSet);

            // Both requested image sides come from the same combo_image_size dimension, and the
            // aspect ratio is ignored.
            bindingSet.Bind(ProductImageView)
                .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
                {
                    DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.combo_image_size),
                    DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.combo_image_size),
                    IgnoreAspectRatio = true,
                }))
                .To(vm => vm.ImageUrl);

            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet.Bind(ActionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ActionName);

            bindingSet.Bind(CostTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CostText);

            bindingSet.Bind(CaloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CaloriesText);

            // The converter turns the IsSelected boolean into a visibility value for the check
            // mark.
            bindingSet.Bind(CheckMarkImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsSelected)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleInvisibleValueConverter>();

            // The same IsSelected value also picks the border background: item_selected_background
            // when true, item_background when false.
            bindingSet.Bind(BorderView)
                .For(v => v.GenericOneWayBinding((View view, bool selected) =>
                     view.SetBackgroundResource(selected
                         ? Resource.Drawable.item_selected_background
                         : Resource.Drawable.item_background)))
                .To(vm => vm.IsSelected);
        }

        private void SelectItem_OnClick(object sender, EventArgs e)
        {
            // With no ItemsContext the tap does nothing; otherwise the command receives this
            // holder's item as its parameter.
            ItemsContext?.SelectComboBundleItemCommand.Execute(Item);
        }
    }
}
