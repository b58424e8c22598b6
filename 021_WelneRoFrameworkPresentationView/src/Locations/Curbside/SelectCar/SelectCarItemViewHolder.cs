/*
 * Displays one car in a recycler list. The constructor looks up the row's views and hooks up its
 * two buttons. One Bind overload fills the texts from the row's item view model, and the other
 * ties button visibility to the list view model's edit mode. Button clicks hand the row's current
 * item to a command on the list view model.
 */
using System;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using FlexiMvvm.ValueConverters;
using static WelneRo.Framework.Presentation.Resource;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar
{
    public class SelectCarItemViewHolder : RecyclerViewBindableItemViewHolder<SelectCarViewModel, SelectCarItemViewModel>
    {
        public SelectCarItemViewHolder(View view) : base(view)
        {
            MakeTextView = view.FindViewById<TextView>(Id.select_car_item_make_text_view);
            DescriptionTextView = view.FindViewById<TextView>(Id.select_car_item_description_text_view);
            SelectButton = view.FindViewById<Button>(Id.select_car_item_select_button);
            RemoveButton = view.FindViewById<ImageButton>(Id.select_car_item_remove_button);
                
            // Handlers are attached once here, so a recycled holder keeps them and each click acts
            // on whatever Item is bound at that moment.
            SelectButton.ClickWeakSubscribe(SelectButton_Clicked);
            RemoveButton.ClickWeakSubscribe(RemoveButton_Clicked);
        }

        private TextView MakeTextView { get; set; }
        private TextView DescriptionTextView { get; set; }
        private Button SelectButton { get; set; }
        private ImageButton RemoveButton { get; set; }
        
        public override void Bind(BindingSet<SelectCarItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(MakeTextView).For(v => v.TextBinding()).To(vm => vm.Make);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.DescriptionText);
        }
        
        public override void Bind(BindingSet<SelectCarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The inverted converter here and the plain one on the next line make IsEditMode
            // switch the two buttons in opposite directions.
            bindingSet.Bind(SelectButton).For(v => v.VisibilityBinding()).To(vm => vm.IsEditMode).WithConversion<InvertedVisibleGoneValueConverter>();
            bindingSet.Bind(RemoveButton).For(v => v.VisibilityBinding()).To(vm => vm.IsEditMode).WithConversion<VisibleGoneValueConverter>();
        }

        private void SelectButton_Clicked(object sender, EventArgs e)
        {
            // With no ItemsContext set, the click is ignored rather than throwing.
            ItemsContext?.SelectCarCommand.Execute(Item);
        }

        private void RemoveButton_Clicked(object sender, EventArgs e)
        {
            ItemsContext?.RemoveCarCommand.Execute(Item);
        }
    }
}
