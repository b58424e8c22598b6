/*
 * Binds one section header row in the product details modifier-group list, keeping its look in
 * sync with the header view model. The constructor finds three child views and hooks the row
 * click. Bind maps the model's State to the row background, title color and toggle-icon tint, maps
 * IsValid to the alert icon, and maps Visibility to the toggle icon image. A tap on the row runs
 * the shared context's toggle command for this header's group.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Mitenex.Droid.Bindings;
using WelneRo.Mitenex.Droid.ValueConverters;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using View = Android.Views.View;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.ModifiersGroup
{
    public class ModifiersGroupHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<IProductDetailsViewModel, ModifiersGroupHeaderViewModel>
    {
        public ModifiersGroupHeaderViewHolder(View itemView)
            : base(itemView)
        {
            AlertImageView = itemView.FindViewById<ImageView>(Resource.Id.alert_image_view);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.title_text_view);
            ToggleVisibilityImageView = itemView.FindViewById<ImageView>(Resource.Id.toggle_visibility_image_view);

            // The click is hooked once in the constructor rather than in Bind, so rebinding a
            // recycled holder does not add another handler.
            ItemView.ClickWeakSubscribe(ModifiersGroup_Click);
        }

        private ImageView AlertImageView { get; }

        private TextView TitleTextView { get; }

        private ImageView ToggleVisibilityImageView { get; }

        public override void Bind(BindingSet<ModifiersGroupHeaderViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(ItemView)
                .For(v => v.SetBackgroundResourceBinding())
                .To(vm => vm.State)
                .WithConversion<ModifiersGroupHeaderBackgroundColorValueConverter>();

            // IsValid goes through an inverted converter, so the alert image's visibility is the
            // opposite of the validity flag.
            bindingSet
                .Bind(AlertImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsValid)
                .WithConversion<InvertedVisibleGoneValueConverter>();

            bindingSet
                .Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // Title color and toggle-icon tint both come from State through the same foreground
            // converter, so they always share one color.
            bindingSet
                .Bind(TitleTextView)
                .For(v => v.SetTextColorBinding())
                .To(vm => vm.State)
                .WithConversion<ModifiersGroupHeaderForegroundColorValueConverter>();

            bindingSet
                .Bind(ToggleVisibilityImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.Visibility)
                .WithConversion<ModifiersGroupHeaderVisibilityIconValueConverter>();

            bindingSet
                .Bind(ToggleVisibilityImageView)
                .For(v => v.SetColorFilterBinding())
                .To(vm => vm.State)
                .WithConversion<ModifiersGroupHeaderForegroundColorValueConverter>();
        }

        private void ModifiersGroup_Click(object sender, System.EventArgs e)
        {
            // Group is passed as the command parameter to say which section to expand or collapse;
            // the command belongs to ItemsContext, the product details view model.
            ItemsContext.ToggleModifiersGroupVisibilityCommand.Execute(Group);
        }
    }
}
