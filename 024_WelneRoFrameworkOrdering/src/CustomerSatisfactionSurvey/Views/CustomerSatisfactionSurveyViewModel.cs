/*
 * Backs a screen that shows the customer satisfaction survey from a URL taken from environment
 * configuration and lets the user leave it. Closing hands control back to the ordering navigation
 * service.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Ordering.Navigation;

namespace WelneRo.Framework.Ordering.CustomerSatisfactionSurvey.Views;

public class CustomerSatisfactionSurveyViewModel : LifecycleViewModel
{
    private readonly IEnvironmentConfig _environmentConfig;
    private readonly IOrderingNavigationService _orderingNavigationService;

    public CustomerSatisfactionSurveyViewModel(IEnvironmentConfig environmentConfig,
        IOrderingNavigationService orderingNavigationService)
    {
        _environmentConfig = environmentConfig;
        _orderingNavigationService = orderingNavigationService;
    }

    public string Url => _environmentConfig.CustomerSatisfactionSurveyUrl;

    public Command CloseCommand => CommandProvider.Get(Close);

    private void Close()
    {
        // Goes back from this view model with the default animated transition and returns no
        // result.
        _orderingNavigationService.NavigateBack(this);
    }
}
