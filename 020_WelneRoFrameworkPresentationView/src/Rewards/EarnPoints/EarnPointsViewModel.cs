/*
 * Shows the user's QR code for earning points. On initialization the interactor receives this view
 * model. Then an operation with a loading notification runs the QR code command and stores the
 * resulting string in QrCode. Back and scan actions are forwarded to the interactor.
 */
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Core.Services.User.Commands;
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.EarnPoints
{
	public class EarnPointsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
	{
        private readonly IGetUserAsQrCodeCommand _userAsQrCodeCommand;
        private readonly IOperationFactory _operationFactory;
        private readonly IEarnPointsInteractor _earnPointsInteractor;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public EarnPointsViewModel(IGetUserAsQrCodeCommand userAsQrCodeCommand, IOperationFactory operationFactory, IEarnPointsInteractor earnPointsInteractor)
        {
            _userAsQrCodeCommand = userAsQrCodeCommand;
            _operationFactory = operationFactory;
            _earnPointsInteractor = earnPointsInteractor;
        }

        public string QrCode
        {
            // Backed by State through GetString and SetString instead of a field; the setter
            // compares ordinally and raises a change only on a difference.
            get => State.GetString();
            private set
            {
                if (string.Equals(QrCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                State.SetString(value);
                RaisePropertyChanged(nameof(QrCode));
            }
        }

        public Command BackCommand => CommandProvider.Get(Back);

        public Command ScanBarcodeCommand => CommandProvider.Get(ScanBarcode);
        public override async Task InitializeAsync(bool recreated)
		{
			await base.InitializeAsync(recreated);
            // The interactor gets this view model before the load starts.
            _earnPointsInteractor.Initialize(this);

            await LoadUserAsQrCodeAsync(userAsQrCode =>
            {
                QrCode = userAsQrCode;
            });

        }

        private async Task LoadUserAsQrCodeAsync(Action<string> onSuccess)
        {
            // No OnError handler is attached, so a failed load leaves QrCode unchanged.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _userAsQrCodeCommand.InvokeAsync(cancellationToken))
                .OnSuccess(onSuccess)
                .ExecuteAsync();
        }

        private void Back()
        {
            _earnPointsInteractor.Back();
        }

        private void ScanBarcode()
        {
            _earnPointsInteractor.ScanBarcode();
        }
    }
}
