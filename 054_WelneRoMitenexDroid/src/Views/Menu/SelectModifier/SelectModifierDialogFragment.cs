/*
 * Shows the modifier choices as a flyout dialog bound to SelectModifierViewModel. NewInstance
 * packs the parameters into the fragment arguments. OnCreateDialog builds the dialog, finds its
 * title and list views, and attaches a vertical list with a ModifierAdapter. Bind then links the
 * title, the Modifiers collection and item clicks to the view model. Bind uses views assigned in
 * OnCreateDialog, so the dialog must be built first.
 */
using System.Linq.Expressions;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.Dialogs;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;

namespace WelneRo.Mitenex.Droid.Views.Menu.SelectModifier
{
    [Theme(Desired = "Flyout")]
    public class SelectModifierDialogFragment : BindableDialogFragmentBase<SelectModifierViewModel, SelectModifierParameters>
    {
        public TextView TitleTextView { get; private set; }

        RecyclerView ModifiersRecyclerView { get; set; }
        ModifierAdapter ModifierAdapter { get; set; }

        public static SelectModifierDialogFragment NewInstance(SelectModifierParameters parameters)
        {
            var fragment = new SelectModifierDialogFragment();

            // Parameters travel in the Arguments bundle, which Android keeps when it recreates the
            // fragment.
            var arguments = new Bundle();
            arguments.PutParameters(parameters);
            fragment.Arguments = arguments;

            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View view;
            // When a theme is found for this fragment, the layout is inflated with that theme
            // resource; otherwise the default inflation is used.
            if (ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.select_modifier_fragment, null, false, themeResourceId);
            }
            else
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.select_modifier_fragment, null);
            }

            var dialog = new Flyout1Dialog(Activity);
            dialog.SetContentView(view);
            dialog.NestedScrollViewEnabled = false;

            // These lookups go through the dialog, so they only work after SetContentView has set
            // the inflated view.
            TitleTextView = dialog.FindViewById<TextView>(Resource.Id.titleTextView);
            ModifiersRecyclerView = dialog.FindViewById<RecyclerView>(Resource.Id.modifiersRecyclerView);

            // The fragment's ViewModel becomes the items context, the parent model that the item
            // holders are typed against.
            ModifierAdapter = new ModifierAdapter(ModifiersRecyclerView)
            {
                ItemsContext = ViewModel
            };
            ModifiersRecyclerView.SetAdapter(ModifierAdapter);
            ModifiersRecyclerView.SetLayoutManager(new LinearLayoutManager(dialog.Context, RecyclerView.Vertical, false));

            return dialog;
        }

        public override void Bind(BindingSet<SelectModifierViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(ModifierAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Modifiers);

            // A tapped row is sent to SelectModifierCommand.
            bindingSet.Bind(ModifierAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectModifierCommand);
        }
    }
}
