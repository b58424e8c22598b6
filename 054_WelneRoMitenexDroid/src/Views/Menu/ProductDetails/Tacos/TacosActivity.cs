/*
 * Shows a taco product's details as a sectioned, scrollable list. The activity inflates its layout
 * and creates a grouped adapter that uses the view model as its item context. It then binds that
 * adapter, the product details bar and the activity indicator to view-model properties and
 * commands. When the view model asks for a section, the activity turns the section index into a
 * flat list position and smooth-scrolls there. Touches outside an edit text hide the keyboard.
 */
using System.Linq;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Tacos
{
    [Activity(Label = "")]
    public class TacosActivity : BindableAppCompatActivityBase<TacosViewModel, TacosParameters>
    {
        private TextView _titleTextView;
        /// <summary>
        /// Looked up on first use and then cached, so later reads skip FindViewById.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.titleTextView).NotNull(nameof(TitleTextView)));

        private RecyclerView TacosRecyclerView { get; set; }

        private TacosAdapter TacosAdapter { get; set; }

        private ProductDetailsBarViewHolder ProductDetailsBarViewHolder { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_tacos);
            this.AdjustToolbar(Resource.Id.toolbar, true);

            // Starts with empty text, and nothing in this activity sets it afterwards.
            TitleTextView.Text = string.Empty;

            TacosRecyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);

            // The adapter gets the view model as its item context, and Bind later fills its
            // grouped items from the view model.
            TacosAdapter = new TacosAdapter(TacosRecyclerView)
            {
                ItemsContext = ViewModel
            };

            TacosRecyclerView.SetAdapter(TacosAdapter);
            TacosRecyclerView.SetLayoutManager(new ProductDetailsLinearLayoutManager(this));

            ProductDetailsBarViewHolder = new ProductDetailsBarViewHolder(FindViewById(Resource.Id.productDetailsBar)!);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.activityIndicator));

            // Subscribed last, once the recycler view and adapter exist, because the handler reads
            // both.
            ViewModel.ScrollToSectionInteraction.RequestedWeakSubscribe(ScrollToSectionInteraction_Requested);
        }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<TacosViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(this)
                .For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                .To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(TacosAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(v => v.Items);

            // Selecting and deselecting a row both run the same toggle command, so the command
            // alone decides the modifier's new state.
            bindingSet.Bind(TacosAdapter)
                .For(v => v.ItemSelectedBinding())
                .To(v => v.ToggleSelectedStateForModifierCommand);

            bindingSet.Bind(TacosAdapter)
                .For(v => v.ItemDeselectedBinding())
                .To(v => v.ToggleSelectedStateForModifierCommand);

            bindingSet.Bind(ProductDetailsBarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ProductDetailsBar);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }

        private void ScrollToSectionInteraction_Requested(object sender, InteractionRequestedEventArgs<int> e)
        {
            var sectionCorrectPosition = CalculateCorrectSectionPosition(e.Request);
            TacosRecyclerView.SmoothScrollToPosition(sectionCorrectPosition);
        }

        /// <summary>
        /// Converts a section index into the flat adapter position of that section's header. It
        /// counts every item in the preceding groups and adds one header row per preceding group.
        /// For groups of 3 and 2 items, section 2 gives 3 + 2 + 2 = 7. With no grouped items the
        /// result is the index itself, and an index past the end counts all groups.
        /// </summary>
        private int CalculateCorrectSectionPosition(int sectionIndex)
        {
            var itemsCount = 0;

            var sectionElements = TacosAdapter.GroupedItems?.Take(sectionIndex).ToList();

            sectionElements?.ForEach(item => itemsCount += item.Count());

            return itemsCount + sectionIndex;
        }

        public override bool DispatchTouchEvent(MotionEvent? ev)
        {
            // The base dispatch runs first so the touch still reaches the views, and its result is
            // returned unchanged after the keyboard check.
            var result = base.DispatchTouchEvent(ev);

            if (ev != null)
            {
                KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
            }

            return result;
        }
    }
}
