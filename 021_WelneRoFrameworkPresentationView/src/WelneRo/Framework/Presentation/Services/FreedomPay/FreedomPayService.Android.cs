/*
 * Runs a Google Pay card payment tokenized for the freedompay gateway and turns the result into a
 * FreedomPayPaymentResponse. AuthorizePayment stores a fresh static TaskCompletionSource. It then
 * calls Init, which builds a test or production PaymentsClient and starts a readiness check, and
 * StartPayment, which opens the payment sheet under request code 999. The static OnActivityResult
 * parses the returned PaymentData JSON and completes that shared task, which AuthorizePayment is
 * awaiting. GetBaseRequest builds the model that both the readiness check and the payment request
 * serialize through the JsonProperty-mapped classes below.
 */
using Android.App;
using Android.Content;
using Android.Gms.Tasks;
using Android.Gms.Wallet;
using Android.Runtime;
using AndroidX.AppCompat.App;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Models;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Presentation.Services.Apple;
using Java.Interop;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Services.FreedomPay
{
  public class FreedomPayService : AppCompatActivity, IFreedomPayService, IOnCompleteListener
  {
    /// <summary>
    /// The awaiting instance method and the static result handler share this field. Each
    /// AuthorizePayment replaces it, so only the latest call's task can receive a result.
    /// </summary>
    private static TaskCompletionSource<FreedomPayPaymentResponse> _authorizationComplete;
    private static readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<FreedomPayService>();
    /// <summary>
    /// Sent as gatewayMerchantId in the tokenization parameters of every request.
    /// </summary>
    string _gatewaymerchantid;
    private CurrentEnvironment _currentEnvironment;

    public FreedomPayService(string gatewaymerchantid, CurrentEnvironment env)
    {
      _gatewaymerchantid = gatewaymerchantid;
      _currentEnvironment = env;

    }

    /// <summary>
    /// Raised from OnComplete after each readiness check, with null event args.
    /// </summary>
    public event EventHandler CanMakePaymentsUpdated;
    protected PaymentsClient PaymentsClient { get; set; }
    public bool CanMakePayments { get; set; }

    /// <summary>
    /// Returns only when OnActivityResult completes the stored task; if no result ever arrives, the
    /// returned task never finishes. Exceptions from Init or StartPayment become a failed response
    /// carrying the exception message instead of propagating.
    /// </summary>
    public async Task<FreedomPayPaymentResponse> AuthorizePayment(decimal amount)
    {
      try
      {
        // Must exist before StartPayment runs, because the result handler completes whichever
        // source is stored when the result arrives.
        _authorizationComplete = new TaskCompletionSource<FreedomPayPaymentResponse>();

        Init();
        StartPayment(amount);

        return await _authorizationComplete.Task;
      }
      catch (Exception e)
      {
        _logger.LogError(e, $"Can't authorize payment");
        return new FreedomPayPaymentResponse() { IsSuccess = false, ErrorMessage = e?.Message };
      }
    }

    public void StartPayment(decimal total)
    {
      // Request code 999 must match the check in OnActivityResult; any other code is treated there
      // as a failure.
      AutoResolveHelper.ResolveTask(
          PaymentsClient.LoadPaymentData(CreatePaymentDataRequest(total)),
          Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, 999); // LOAD_PAYMENT_DATA_REQUEST_CODE
    }

    public void Init()
    {
      // These three environments use the Google Pay test environment; every other value uses
      // production.
      if (_currentEnvironment == CurrentEnvironment.LocalhostAndroid ||
        _currentEnvironment == CurrentEnvironment.SharedAws ||
        _currentEnvironment == CurrentEnvironment.EggAws)
      {
        PaymentsClient = WalletClass.GetPaymentsClient(
          global::Android.App.Application.Context,
          new WalletClass.WalletOptions.Builder()
              .SetEnvironment(WalletConstants.EnvironmentTest)
              .Build());
      }
      else
      {
        PaymentsClient = WalletClass.GetPaymentsClient(
          global::Android.App.Application.Context,
          new WalletClass.WalletOptions.Builder()
              .SetEnvironment(WalletConstants.EnvironmentProduction)
              .Build());
      }

      // The readiness check finishes asynchronously through OnComplete; StartPayment does not wait
      // for it, so CanMakePayments may still hold an older value.
      var readyToPayRequest = IsReadyToPayRequest.FromJson(GetReadyToPayRequest());
      PaymentsClient.IsReadyToPay(readyToPayRequest).AddOnCompleteListener(this);
    }

    public void OnComplete(Android.Gms.Tasks.Task completeTask)
    {
      // False when the task failed or when its result is not a Java Boolean equal to true.
      CanMakePayments = completeTask.IsSuccessful && (completeTask.Result as Java.Lang.Boolean)?.BooleanValue() == true;
      CanMakePaymentsUpdated?.Invoke(this, null);
    }

    public string GetReadyToPayRequest()
    {
      // Uses the base request with no transaction info set, so readiness is judged on the allowed
      // card methods alone.
      return JsonConvert.SerializeObject(GetBaseRequest());
    }
    protected GooglePaymentRequest GetBaseRequest()
    {
      // Email, a US-only shipping address and a billing address with phone are all requested, so
      // the PaymentData parsed in OnActivityResult is expected to carry those fields.
      var g = new GooglePaymentRequest
      {
        ApiVersion = 2,
        ApiVersionMinor = 0,
        ShippingAddressRequired = true,
        EmailRequired = true,
        ShippingAddressParameter = new ShippingAddressParameter()
        {
          AllowedCountryCodes = new string[] { "US" },
          PhoneNumberRequired = true,
        },
        MerchantInfo = new MerchantInfo
        {
          MerchantName = "AppleGooglePay"
        },
        AllowedPaymentMethods = new PaymentMethod[]
              {
                new PaymentMethod
                {
                  Type = "CARD",
                  Parameters = new PaymentParameters
                  {
                    AllowedAuthMethods = new string[] { "PAN_ONLY", "CRYPTOGRAM_3DS" },
                    AllowedCardNetworks = new string[] { "AMEX", "DISCOVER", "MASTERCARD", "VISA" },

                    BillingAddressRequired = true,
                    BillingAddressParameters = new BillingAddressParameters
                    {
                      Format = "MIN",
                      PhoneNumberRequired = true
                    }
                  },

                  TokenizationSpecification = new TokenizationSpecification
                  {
                    Type = "PAYMENT_GATEWAY",
                    Parameters = new TokenizationSpecificationParameters
                    {
                      Gateway = "freedompay",
                      GatewayMerchantId = _gatewaymerchantid
                    }
                  }
                }
              }
      };
      return g;
    }


    protected PaymentDataRequest CreatePaymentDataRequest(decimal total)
    {
      var baseRequest = GetBaseRequest();

      // "F" gives two decimals in the invariant culture, so 12.5m becomes "12.50".
      baseRequest.TransactionInfo = new TransactionInfo()
      {
        TotalPrice = total.ToString("F", System.Globalization.CultureInfo.InvariantCulture),
        TotalPriceStatus = "FINAL",
        CurrencyCode = "USD",
        CountryCode = "US"
      };

      // Round-trips through Newtonsoft and PaymentDataRequest.FromJson, so the JsonProperty names
      // on the model classes set the keys Google Pay receives.
      return PaymentDataRequest.FromJson(JsonConvert.SerializeObject(baseRequest));
    }

    /// <summary>
    /// Static so the result can be handled without a service instance. A request code other than
    /// 999 or a result other than Ok completes the pending task with a failure response. A null
    /// JSON payload returns without completing it.
    /// </summary>
    public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
    {
      try
      {
        if (requestCode == 999 && (int)resultCode == (int)Result.Ok) // LOAD_PAYMENT_DATA_REQUEST_CODE
        {
          PaymentData p = PaymentData.GetFromIntent(data);

          var paymentData = p.ToJson();
          if (paymentData == null)
          {
            return;
          }

          var paymentMethodData = JsonConvert.DeserializeObject(paymentData) as JObject;
          // The token is the gateway payload and is passed on unchanged as the response Token.
          string token = paymentMethodData.SelectToken("paymentMethodData.tokenizationData.token").ToString();
          string email = paymentMethodData.SelectToken("email").ToString();

          string shippingPhone = paymentMethodData.SelectToken("paymentMethodData.info.billingAddress.phoneNumber").ToString();

          // The billing phone is used when it is present. For example, an empty billing phone with
          // a shipping phone of "555" yields "555".
          string phone = !string.IsNullOrEmpty(shippingPhone) ?
            shippingPhone :
            paymentMethodData.SelectToken("shippingAddress.phoneNumber").ToString();

          string billingZipCode = paymentMethodData.SelectToken("paymentMethodData.info.billingAddress.postalCode").ToString();
          string cardHolderName = paymentMethodData.SelectToken("paymentMethodData.info.billingAddress.name").ToString();

          string shippingaddress1 = paymentMethodData.SelectToken("shippingAddress.address1").ToString();
          string shippingaddress2 = paymentMethodData.SelectToken("shippingAddress.address2").ToString();
          string shippingaddress3 = paymentMethodData.SelectToken("shippingAddress.address3").ToString();
          string CountryCode = paymentMethodData.SelectToken("shippingAddress.countryCode").ToString();
          string PostalCode = paymentMethodData.SelectToken("shippingAddress.postalCode").ToString();
          string State = paymentMethodData.SelectToken("shippingAddress.administrativeArea").ToString();
          string City = paymentMethodData.SelectToken("shippingAddress.locality").ToString();
          string cardlastfour = paymentMethodData.SelectToken("paymentMethodData.info.cardDetails").ToString();
          string cardnetwork = paymentMethodData.SelectToken("paymentMethodData.info.cardNetwork").ToString();
          // The token string is itself JSON, and its SignedMessage field is a further JSON string
          // that is parsed separately.
          var googleToken = JsonConvert.DeserializeObject<GooglePaymentResponseToken>(token);
          var signedMessage = JsonConvert.DeserializeObject<SignedMessage>(
            googleToken?.SignedMessage);

          FreedomPayPaymentResponse g = new FreedomPayPaymentResponse()
          {
            IsSuccess = true,
            BillingZipCode = billingZipCode,
            Email = email,
            PhoneNumber = phone,
            CardHolderName = cardHolderName,
            Address1 = shippingaddress1,
            Address2 = shippingaddress2,
            Address3 = shippingaddress3,
            City = City,
            State = State,
            PostalCode = PostalCode,
            CountryCode = CountryCode,
            CardLastFour = cardlastfour,
            CardType = cardnetwork,
            FirstName = cardHolderName,
            LastName = cardHolderName,
            Token = token
          };

          // SetResult throws if the task is already complete. The catch below then calls
          // TrySetResult, which leaves the first result in place.
          _authorizationComplete?.SetResult(g);
        }
        else
        {
          FreedomPayPaymentResponse response = new FreedomPayPaymentResponse()
          {
            IsSuccess = false,
            ErrorMessage = "unable to make payments"
          };
          _authorizationComplete?.TrySetResult(response);
        }
      }
      catch (Exception e)
      {
        FreedomPayPaymentResponse response = new FreedomPayPaymentResponse()
        {
          IsSuccess = false,
          ErrorMessage = "unable to make payments"
        };
        // Every exception in parsing ends in the same generic failure message; the details appear
        // only in the log.
        _logger.LogError(e, response.ErrorMessage);
        _authorizationComplete?.TrySetResult(response);
      }
    }
  }


  /// <summary>
  /// Request model serialized by Newtonsoft; JsonProperty supplies the camelCase key expected in
  /// the Google Pay request JSON.
  /// </summary>
  public class MerchantInfo
  {
    [JsonProperty("merchantName")]
    public string MerchantName { get; set; }
  }

  /// <summary>
  /// Set only on the payment request, not on the readiness request. TotalPrice is a preformatted
  /// string such as "12.50".
  /// </summary>
  public class TransactionInfo
  {
    [JsonProperty("totalPriceStatus")]
    public string TotalPriceStatus { get; set; }
    [JsonProperty("totalPrice")]
    public string TotalPrice { get; set; }
    [JsonProperty("currencyCode")]
    public string CurrencyCode { get; set; }
    [JsonProperty("countryCode")]
    public string CountryCode { get; set; }
  }

  /// <summary>
  /// One allowed payment method, combining the card parameters with how its result is tokenized.
  /// </summary>
  public class PaymentMethod
  {
    [JsonProperty("type")]
    public string Type { get; set; }
    [JsonProperty("parameters")]
    public PaymentParameters Parameters { get; set; }
    [JsonProperty("tokenizationSpecification")]
    public TokenizationSpecification TokenizationSpecification { get; set; }
  }
  /// <summary>
  /// Card auth methods, networks and billing-address options, serialized under "parameters".
  /// </summary>
  public class PaymentParameters
  {
    [JsonProperty("allowedAuthMethods")]
    public string[] AllowedAuthMethods { get; set; }
    [JsonProperty("allowedCardNetworks")]
    public string[] AllowedCardNetworks { get; set; }
    [JsonProperty("billingAddressRequired")]
    public bool BillingAddressRequired { get; set; }
    [JsonProperty("billingAddressParameters")]
    public BillingAddressParameters BillingAddressParameters { get; set; }
  }

  /// <summary>
  /// Tells Google Pay to tokenize for the named gateway with the configured merchant id.
  /// </summary>
  public class TokenizationSpecification
  {
    [JsonProperty("type")]
    public string Type { get; set; }
    [JsonProperty("parameters")]
    public TokenizationSpecificationParameters Parameters { get; set; }
  }
}
