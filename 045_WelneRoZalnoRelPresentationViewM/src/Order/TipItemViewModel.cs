/*
 * Bindable wrapper over one tip option. Title, Value and IsCustom read straight from the TipModel,
 * and IsSelected writes through to that model, so the selection stays in the shared model objects.
 * A change notification is raised only when the flag actually changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Order.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order
{
    public class TipItemViewModel : ViewModel
    {
        public TipItemViewModel(TipModel tipModel)
        {
            TipModel = tipModel;
        }

        public TipModel TipModel { get; }

        public string Title => TipModel.Title;

        public bool IsSelected
        {
            get => TipModel.IsSelected;
            set
            {
                if (IsSelected == value)
                {
                    return;
                }

                TipModel.IsSelected = value;

                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public double Value => TipModel.Value;

        public bool IsCustom => TipModel.IsCustom;
    }
}
