/*
 * Binds the full-width header row of the home list: a cached hero image, start-order and reorder
 * buttons, and a rewards title, each tied to its member on HomeHeaderItemViewModel. The
 * constructor also sizes the row so it is never shorter than the list holding it.
 */
using System;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FFImageLoading.Cross;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using Math = System.Math;

namespace WelneRo.BrilaRex.Droid.Views.Home
{
    public class HomeHeaderItemViewHolder : RecyclerViewBindableItemViewHolder<HomeViewModel, HomeHeaderItemViewModel>
    {
        public HomeHeaderItemViewHolder(View itemView, int parentWidth, int parentHeight) : base(itemView)
        {
            var heroImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.imageView);
            // The image holder is given the query string for a full-screen-width image, to match a
            // header that spans the parent's width.
            HeroImageViewHolder = new CachedImageViewHolder(heroImageView, SitecoreImageQueryString.GetForFullscreenWidthImage());

            StartOrderButton = itemView.FindViewById<Button>(Resource.Id.startOrderBtn);

            ReorderButton = itemView.FindViewById<Button>(Resource.Id.reorderBtn);

            // Measuring at the parent's exact width with an unspecified height gives the content's
            // natural height at that width.
            itemView.Measure(
                View.MeasureSpec.MakeMeasureSpec(parentWidth, MeasureSpecMode.Exactly),
                View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)
            );

            // Taking the larger value lets the header fill the list when its content is short and
            // grow beyond it when the content is long. With a parent 1800 px tall, 1200 px of
            // content gives 1800 and 2100 px gives 2100. If the parent is unmeasured (height 0),
            // the content height wins.
            itemView.LayoutParameters.Height = Math.Max(parentHeight, itemView.MeasuredHeight);

            RewardsTitle = itemView.FindViewById<TextView>(Resource.Id.rewardsTitle);
        }

        private CachedImageViewHolder HeroImageViewHolder { get; set; }

        private Button StartOrderButton { get; }

        private Button ReorderButton { get; }

        private TextView RewardsTitle { get; }

        public override void Bind(BindingSet<HomeHeaderItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(HeroImageViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.HeroImageViewModel);

            bindingSet.Bind(StartOrderButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.StartOrderCommand);

            bindingSet.Bind(ReorderButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ReorderCommand);

            bindingSet.Bind(RewardsTitle)
                .For(v => v.TextBinding())
                .To(vm => vm.RewardsTitle);
        }
    }
}
