/*
 * Shows one addition category as a grid of additions, with the category name, a validation icon
 * and an inline validation message, all bound to AllAdditionsViewModel. OnCreateView inflates the
 * layout, stores the views in fields and sets up the RecyclerView's adapter, grid layout manager
 * and spacing. Bind then ties those stored views to view-model properties, so OnCreateView must
 * run first or the bindings target null fields. The toolbar's done item runs ApplyChangesCommand.
 * Item clicks in the grid go to SelectAdditionCommand.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.AutofitRecyclerView;
using WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions;
using WelneRo.ZalnoRel.Droid.Views.Shared.Decorations;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.AllAdditions
{
    public class AllAdditionsFragment : BindableFragmentBase<
        AllAdditionsViewModel, AllAdditionsParameters>
    {
        private LoadingLayoutView _loadingView;
        private TextView _categoryNameTextView;
        private ImageView _validationIconImageView;

        private InlineMessageView _validationInlineMessageView;
        private RecyclerView _additionsRecyclerView;

        private AllAdditionsRecyclerViewAdapter _additionsRecyclerViewAdapter;

        public static AllAdditionsFragment NewInstance(AllAdditionsParameters parameters)
        {
            var fragment = new AllAdditionsFragment();
            var args = new Bundle();
            // The parameters go into the Arguments bundle rather than a constructor, so Android
            // can recreate the fragment with the same parameters after a configuration change or
            // process restore.
            args.PutParameters(parameters);
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(
            LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.all_additions_fragment, container, false);
            var loadingLayout = view.FindViewById<FrameLayout>(Resource.Id.loadingLayout);
            // The raw FrameLayout is wrapped so Bind can drive its loading state through
            // IsLoadingBinding.
            _loadingView = new LoadingLayoutView(loadingLayout);
            _categoryNameTextView = view.FindViewById<TextView>(Resource.Id.categoryNameTextView);
            _validationIconImageView = view.FindViewById<ImageView>(Resource.Id.validationIconImageView);
            _validationInlineMessageView = view.FindViewById<InlineMessageView>(Resource.Id.validationInlineMessageView);
            _additionsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.additionsRecyclerView);

            // The grid layout manager gets the spanItemWidth dimension resource, and
            // PlaneGroupSpanSize sets how many spans each item covers.
            var layoutManager = new AutofitGridLayoutManager(Context, Resource.Dimension.spanItemWidth);
            layoutManager.SetSpanSizeLookup(new PlaneGroupSpanSize());
            // The view model is passed as the items context, so cells created by this adapter can
            // reach the page-level view model as well as their own item.
            _additionsRecyclerViewAdapter = new AllAdditionsRecyclerViewAdapter(ViewModel, _additionsRecyclerView);
            _additionsRecyclerView.SetAdapter(_additionsRecyclerViewAdapter);
            _additionsRecyclerView.SetLayoutManager(layoutManager);
            var itemDecoration = new ItemSpacingDecoration(Context, Resource.Dimension.boost_library_spacing);
            _additionsRecyclerView.AddItemDecoration(itemDecoration);
            // Without this flag Android never calls OnCreateOptionsMenu, and the done button would
            // not appear.
            HasOptionsMenu = true;
            return view;
        }

        public override void Bind(BindingSet<AllAdditionsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            bindingSet.Bind(_categoryNameTextView).For(v => v.TextBinding()).To(vm => vm.AdditionCategoryName);
            // IsValid goes through InvertVisibleGoneValueConverter, so the icon's visibility
            // follows the inverse of the validity flag rather than the flag itself.
            bindingSet.Bind(_validationIconImageView).For(v => v.VisibilityBinding()).To(vm => vm.IsValid)
               .WithConversion<InvertVisibleGoneValueConverter>();
            // The icon's image is picked from the message type of ValidationInlineMessage, so the
            // icon and the inline message show the same kind of message.
            bindingSet.Bind(_validationIconImageView).For(v => v.SetImageResourceBinding())
                .To(vm => vm.ValidationInlineMessage.MessageType)
                .WithConversion<InlineMessageTypeImageValueConverter>();
            bindingSet.Bind(_validationInlineMessageView).For(v => v.ViewModelBinding())
                .To(vm => vm.ValidationInlineMessage);

            bindingSet.Bind(_additionsRecyclerViewAdapter).For(v => v.ItemsBinding())
                        .To(vm => vm.Additions);
            bindingSet.Bind(_additionsRecyclerViewAdapter).For(v => v.ItemClickedBinding())
                        .To(vm => vm.SelectAdditionCommand);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.order_Toolbar, menu);
            // Only the first item of the order_Toolbar menu gets a new title, so this relies on
            // the done item being first in that menu resource.
            var item = menu.GetItem(0);
            item.SetTitle(Strings.Accessibility_AllAdditions_Done_Button_Text);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;
            if (itemId == Resource.Id.optionsDone)
            {
                // After the command runs, the call still falls through to the base handler, and
                // its return value is passed back for the done item too.
                ViewModel.ApplyChangesCommand.Execute();
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
