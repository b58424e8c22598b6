/*
 * Shows a product's details as a grouped, scrolling list with a bottom bar and a loading
 * indicator, all driven by ProductDetailsViewModel. OnCreate builds the views and the adapter,
 * gives the adapter the view model as its ItemsContext, and subscribes to the view model's scroll
 * request. Bind then links the adapter, bar, indicator and toolbar home button to view model
 * properties and commands. A scroll request names a section, which is turned into a flat list
 * position and smoothly scrolled to. The hardware back button and the toolbar home button both run
 * NavigateBackCommand.
 */
using static WelneRo.Framework.Presentation.Views.ActivityExtensions;
using Android.App;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using Android.Widget;
using WelneRo.Framework.Utils;
using AndroidX.RecyclerView.Widget;
using System;
using System.Linq;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    [Activity(Label = "")]
    public class ProductDetailsActivity : BindableAppCompatActivityBase<ProductDetailsViewModel, WelneRo.Framework.Presentation.Views.Menu.ProductDetails.ProductDetailsParameters>
    {
        TextView _titleTextView;
        /// <summary>
        /// Found on first use and cached in _titleTextView, so later reads skip FindViewById.
        /// </summary>
        TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.titleTextView).NotNull());

        private RecyclerView ProductDetailsRecyclerView { get; set; }

        private ProductDetailsAdapter ProductDetailsAdapter { get; set; }

        private ProductDetailsBarViewHolder ProductDetailsBarViewHolder { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        #region Lifecycle

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.product_details_activity);

            this.AdjustToolbar(Resource.Id.productDetailsToolbar);

            // Starts blank, matching the empty activity label.
            TitleTextView.Text = string.Empty;

            ProductDetailsRecyclerView = FindViewById<RecyclerView>(Resource.Id.productDetailsRecyclerView);

            ProductDetailsAdapter = new ProductDetailsAdapter(ProductDetailsRecyclerView)
            {
                ItemsContext = ViewModel
            };
            ProductDetailsRecyclerView.SetAdapter(ProductDetailsAdapter);
            ProductDetailsRecyclerView.SetLayoutManager(new ProductDetailsLinearLayoutManager(this));

            ProductDetailsBarViewHolder = new ProductDetailsBarViewHolder(FindViewById(Resource.Id.productDetailsBarSegmentRoot));
            ActivityIndicatorViewHolder = new WelneRo.Framework.Views.ActivityIndicatorViewHolder(FindViewById<WelneRo.Framework.Views.ActivityIndicatorView>(Resource.Id.activityIndicatorView).NotNull());

            // Weak subscription, so the view model's event does not by itself keep this activity
            // alive.
            ViewModel.ScrollToSectionInteraction.RequestedWeakSubscribe(ScrollToSectionInteraction_Requested);
        }

        public override bool DispatchTouchEvent(Android.Views.MotionEvent ev)
        {
            //Avoid using OnTouch for avoiding propagation issues in child Views.
            var eventConsumed = base.DispatchTouchEvent(ev);
            this.HideKeyboardIfTouchOutsideEditText(ev);
            return eventConsumed;
        }


        #endregion

        #region Bindings

        /// <summary>
        /// Binds the adapter and view holders that OnCreate assigns, so those must exist before
        /// binding runs. Selecting and deselecting a modifier both run the same toggle command,
        /// which flips its state either way.
        /// </summary>
        public override void Bind(BindingSet<ProductDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this)
                      .For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                      .To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(ProductDetailsAdapter)
                      .For(v => v.GroupedItemsBinding())
                      .To(v => v.ProductDetailsCollection);

            bindingSet.Bind(ProductDetailsAdapter)
                      .For(v => v.ItemSelectedBinding())
                      .To(vm => vm.ToggleSelectedStateForModifierCommand);

            bindingSet.Bind(ProductDetailsAdapter)
                      .For(v => v.ItemDeselectedBinding())
                      .To(vm => vm.ToggleSelectedStateForModifierCommand);

            bindingSet.Bind(ProductDetailsBarViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.ProductDetailsBar);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.ActivityIndicatorViewModel);
        }

        #endregion

        #region Private

        /// <summary>
        /// The request carries a section index, not a row index, so it is converted to the adapter
        /// position of that section's first row before scrolling.
        /// </summary>
        private void ScrollToSectionInteraction_Requested(object sender, FlexiMvvm.ViewModels.InteractionRequestedEventArgs<int> e)
        {
            //e.Request = SectionIndex
            var smoothScrollPosition = CalculateCorrectSectionPosition(e.Request);
            ProductDetailsRecyclerView.SmoothScrollToPosition(smoothScrollPosition);
        }

        /// <summary>
        /// Each section takes one header row plus its item rows, so a section starts after all rows
        /// of the sections before it. For sections of 3 and 2 items, index 2 gives (3 + 2) + 2 = 7,
        /// because rows 0 to 3 and 4 to 6 belong to the first two sections. If GroupedItems is
        /// null, items stays null and the result is just sectionIndex.
        /// </summary>
        private int CalculateCorrectSectionPosition(int sectionIndex)
        {
            var itemsCount = 0;
            var items = ProductDetailsAdapter.GroupedItems?.Take(sectionIndex).ToList();
            items?.ForEach(item => itemsCount += item.Count());
            return itemsCount + sectionIndex;
        }


        #endregion

        #region Overrided methods

        /// <summary>
        /// Sends the hardware back button through the same command as the toolbar home button; if
        /// the view model or the command is null, nothing happens.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel?.NavigateBackCommand?.Execute();
            // The base call is skipped, so the default back behaviour is ignored.
        }

        #endregion
    }
}
