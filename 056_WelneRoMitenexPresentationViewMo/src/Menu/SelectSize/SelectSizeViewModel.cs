/*
 * Turns each size in the parameters into an item and marks the item whose id equals
 * SelectedSizeId. A tap closes the screen through navigation with an Ok result that names the
 * combo slot, the tapped size and the modifier flag. The parameters are kept in a field because
 * the tap handler needs them after initialization.
 */
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize
{
    /// <summary>
    /// Size picker of a combo slot: lists the available sizes with the current one marked; a tap
    /// returns the tapped size to the opening screen.
    /// </summary>
    public class SelectSizeViewModel : LifecycleViewModelBase<SelectSizeParameters>, ILifecycleViewModelWithResult<SelectSizeResult>
    {
        private readonly INavigationService _navigationService;
        private SelectSizeParameters _parameters;

        public SelectSizeViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public string Title => Strings.SelectSize_Title;

        public ObservableCollection<SizeItemViewModel> Sizes { get; } = new ObservableCollection<SizeItemViewModel>();

        public Command<SizeItemViewModel> SelectSizeCommand => CommandProvider.Get<SizeItemViewModel>(SelectSize, null, nameof(SelectSizeCommand));

        public override async Task InitializeAsync(SelectSizeParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            _parameters = parameters;
            // If no size id matches, for example when SelectedSizeId is null, the list starts with
            // no item marked.
            var sizes = parameters.Sizes.Select(size => new SizeItemViewModel(size) { IsSelected = size.Id == parameters.SelectedSizeId }).ToList();
            Sizes.AddRange(sizes);
        }

        /// <summary>
        /// Closing always goes through the navigation service, which passes the code and the result
        /// back to the opening screen.
        /// </summary>
        public void SetResult(ResultCode resultCode, SelectSizeResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        private void SelectSize(SizeItemViewModel item)
        {
            // Moves the mark to the tapped item before navigating back, so only that item shows as
            // selected while the screen closes.
            foreach (var size in Sizes)
            {
                size.IsSelected = size == item;
            }

            SetResult(ResultCode.Ok, new SelectSizeResult(_parameters.ComboBundleMenuItemId, item.Id, _parameters.IsMustSelectModifier));
        }
    }
}
