/*
 * Turns the home screen's item view models into RecyclerView rows. OnGetItemViewType maps each
 * item's view model type to one of four view-type numbers, and OnCreateItemViewHolder builds the
 * matching view and bindable holder for that number. Any other item goes to the base method, and
 * any view type outside the four gets an invisible placeholder row. Reloads caused by collection
 * changes are skipped once the RecyclerView no longer wraps a Java object.
 */
using System;
using System.Collections.Specialized;
using Android.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.PointsRadar;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using FlexiMvvm.Collections;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Home
{
    public class HomeAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These four numbers link OnGetItemViewType to OnCreateItemViewHolder, so a new kind of
        /// row needs a case with the same number in both switches.
        /// </summary>
        private const int HomeHeaderViewType = 1;
        private const int PointsRadarViewType = 2;
        private const int HomeRewardsActionsViewType = 3;
        private const int HomeGuestStateItemViewType = 4;

        public HomeAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case HomeHeaderViewType:
                    // Inflating with the parent but not attaching it still gives the view
                    // RecyclerView layout parameters, which the header holder then resizes. The
                    // parent's measured size is passed so the header can cover at least the
                    // visible list area.
                    var headerView = inflater.Inflate(Resource.Layout.HomeHeaderItemView, parent, false);
                    return new HomeHeaderItemViewHolder(headerView, parent.MeasuredWidth, parent.MeasuredHeight);

                case PointsRadarViewType:
                    var pointsRadarView = new UserPointsRadar(parent.Context);
                    return new HomePointsRadarItemViewHolder(pointsRadarView as UserPointsRadar);

                case HomeRewardsActionsViewType:
                    var rewardsActionsView = inflater.Inflate(Resource.Layout.HomeRewardsActionsItemView, parent, false);
                    return new HomeRewardsActionsViewHolder(rewardsActionsView);

                case HomeGuestStateItemViewType:
                    var guestStateView = inflater.Inflate(Resource.Layout.HomeGuestStateItemView, parent, false);
                    return new HomeGuestStateItemViewHolder(guestStateView);

                default:
                    // Any unlisted view type gets a Gone placeholder view, so an item the adapter
                    // does not recognise takes up no space instead of failing.
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case HomeHeaderItemViewModel _:
                    return HomeHeaderViewType;

                case HomePointsRadarItemViewModel _:
                    return PointsRadarViewType;

                case HomeRewardsActionsItemViewModel _:
                    return HomeRewardsActionsViewType;

                case HomeGuestStateItemViewModel _:
                    return HomeGuestStateItemViewType;
                default:
                    return base.OnGetItemViewType(item);
            }
        }

        protected override void ReloadSections(NotifyCollectionChangedEventArgs args)
        {
            // A zero Handle means the managed RecyclerView no longer wraps a Java object, as after
            // disposal. Skipping the reload keeps late collection-change notifications from
            // touching it.
            if (RecyclerView.Handle != IntPtr.Zero)
            {
                base.ReloadSections(args);
            }
        }

        protected override void ReloadSection(int section, NotifyCollectionChangedEventArgs args)
        {
            if (RecyclerView.Handle != IntPtr.Zero)
            {
                base.ReloadSection(section, args);
            }
        }
    }
}
