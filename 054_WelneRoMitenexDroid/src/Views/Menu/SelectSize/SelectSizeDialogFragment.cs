/*
 * Dialog for choosing a product size. NewInstance packs SelectSizeParameters into the fragment
 * arguments. OnCreateDialog inflates the flyout layout, puts it in a Flyout1Dialog, and sets up a
 * horizontal RecyclerView with a SizeAdapter whose item context is the dialog's view model. Bind
 * connects the title, the size items and item clicks to SelectSizeViewModel. Bind reads
 * TitleTextView and SizeAdapter, which are assigned only in OnCreateDialog, so it depends on the
 * dialog having been created first.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.Views;

using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views.Dialogs;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize;

namespace WelneRo.Mitenex.Droid.Views.Menu.SelectSize
{
    [Theme(Desired = "Flyout")]
    public class SelectSizeDialogFragment :
        BindableDialogFragmentBase<SelectSizeViewModel, SelectSizeParameters>
    {
        public TextView TitleTextView { get; private set; }

        RecyclerView SizesRecyclerView { get; set; }

        SizeAdapter SizeAdapter { get; set; }

        public static SelectSizeDialogFragment NewInstance(
            SelectSizeParameters parameters)
        {
            SelectSizeDialogFragment instance = new SelectSizeDialogFragment();

            Bundle arguments = new Bundle();
            // Parameters go into the Arguments bundle rather than a field, because Android keeps
            // fragment arguments when it recreates the fragment.
            arguments.PutParameters(parameters);
            instance.Arguments = arguments;

            return instance;
        }

        public override Dialog OnCreateDialog(
            Bundle savedInstanceState)
        {
            View contentView;
            // When ThemeManager resolves a theme for this fragment, the layout is inflated with
            // that theme id. Otherwise it uses the activity inflater's default theme.
            if (ThemeManager.TryGetTheme(this, out int themeResId))
            {
                contentView = Activity!.LayoutInflater!.Inflate(
                    Resource.Layout.dialog_flyout_select_size,
                    null,
                    false,
                    themeResId)!;
            }
            else
            {
                contentView = Activity!.LayoutInflater!.Inflate(
                    Resource.Layout.dialog_flyout_select_size,
                    null)!;
            }

            Flyout1Dialog dialog = new Flyout1Dialog(Activity!);
            dialog.SetContentView(contentView);

            // Views are looked up through the dialog, so these lookups must come after
            // SetContentView above.
            TitleTextView = dialog.FindViewById<TextView>(
                Resource.Id.title_text_view)!;

            SizesRecyclerView = dialog.FindViewById<RecyclerView>(
                Resource.Id.sizes_recycler_view)!;
            // ItemsContext is the dialog's view model, which matches the SelectSizeViewModel
            // context type that SizeItemViewHolder declares.
            SizeAdapter = new SizeAdapter(SizesRecyclerView)
                {
                    ItemsContext = ViewModel
                };
            SizesRecyclerView.SetAdapter(SizeAdapter);
            // Horizontal and not reversed, so sizes sit side by side from left to right.
            SizesRecyclerView.SetLayoutManager(
                new LinearLayoutManager(
                    dialog.Context,
                    LinearLayoutManager.Horizontal,
                    false));

            return dialog;
        }

        public override void Bind(BindingSet<SelectSizeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(TitleTextView)
                    .For(v => v.TextBinding())
                    .To(vm => vm.Title);

            bindingSet
                .Bind(SizeAdapter)
                    .For(v => v.ItemsBinding())
                    .To(vm => vm.Sizes);

            // A click on a size cell goes to SelectSizeCommand, so the adapter holds both the item
            // list and the click handling.
            bindingSet
                .Bind(SizeAdapter)
                    .For(v => v.ItemClickedBinding())
                    .To(vm => vm.SelectSizeCommand);
        }
    }
}
