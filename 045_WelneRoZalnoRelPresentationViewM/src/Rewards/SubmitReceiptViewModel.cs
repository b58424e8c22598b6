/*
 * Holds the user's QR code for the rewards screen and offers a command that opens barcode entry.
 * The QR code is pushed in by the owning rewards view model once the profile loads. The command
 * reaches that owner through a weak reference.
 */
using WelneRo.Framework.Operations;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Presentation.Navigation;
using FlexiMvvm.Commands;
using System;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
  public class SubmitReceiptViewModel : ViewModel
  {
    private readonly INavigationService _navigationService;
    private string _qrCode;

    private WeakReference<RewardsViewModel> _rewardsViewModelWeak;

    public SubmitReceiptViewModel(
      INavigationService navigationService, WeakReference<RewardsViewModel> rewardsViewModelWeak)
    {
      _navigationService = navigationService;
      _rewardsViewModelWeak = rewardsViewModelWeak;
    }

    [NotNull]
    public Command SubmitReceiptCommand => CommandProvider.Get(SubmitReceipt);

    public string QrCode
    {
      get => _qrCode;
      private set
      {
        if (string.Equals(_qrCode, value, StringComparison.Ordinal))
        {
          return;
        }

        _qrCode = value;
        RaisePropertyChanged();
      }
    }

    public void Initialize(string qrCode)
    {
      QrCode = qrCode;
    }

    private void SubmitReceipt()
    {
      // If the owning screen has already been collected, the command silently does nothing.
      // Otherwise navigation is started with the owner as the source.
      if (_rewardsViewModelWeak.TryGetTarget(out var rewardsViewModel))
      {
        _navigationService.NavigateToEnterBarcode(rewardsViewModel);
      }
    }
  }
}
