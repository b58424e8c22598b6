/*
 * Describes per-environment settings: which environment is active, whether UI tests, crash
 * reporting and analytics are on, a settings object for each external service, and a survey URL.
 * Implementations come from IEntryBootstrapper.CreateEnvironmentConfig.
 */
namespace WelneRo.Framework.Configuration
{
    public interface IEnvironmentConfig
    {
        CurrentEnvironment CurrentEnvironment { get; }

        bool IsUiTest { get; }

        bool EnableCrashReporting { get; }

        bool EnableAnalytics { get; }

        AppCenterConfig AppCenterConfig { get; }

        ApplicationInsightsConfig ApplicationInsightsConfig { get; }

        KochavaConfig KochavaConfig { get; }

        BritefenConfig BritefenConfig { get; }

        PlatformConfig PlatformConfig { get; }

        OloConfig OloConfig { get; }

        FreedomPayConfig FreedomPayConfig { get; }

        RecaptchaConfig RecaptchaConfig { get; }

        GatewayMerchantConfig GatewayMerchantConfig { get; }

        string CustomerSatisfactionSurveyUrl { get; }
    }
}
