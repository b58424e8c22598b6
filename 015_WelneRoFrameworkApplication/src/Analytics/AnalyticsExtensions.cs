/*
 * Turns app actions such as screens shown, basket and checkout steps, sign-up and sign-in,
 * location browsing and favorites into named analytics events, and sends them through an
 * IAnalytics service. Nearly every method follows the same path. It asks service.EventFactory to
 * build an event by name, chains the Add...Parameters builders to attach screen, item,
 * guest-state, user-id and similar values, writes any extra values straight into the event's
 * Params by string key, and passes the event to service.Tracker.TrackEvent. Null-conditional
 * access means a null service or factory produces no event and sends nothing, while a null tracker
 * means the event is fully built and then dropped. Only TrackSafe, and TrackAddToCart through it,
 * catch exceptions; in every other method an exception thrown by a builder or by the tracker
 * reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Infrastructure.Logs;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Application.Analytics
{
    /// <summary>
    /// Holds no state of its own: EventFactory and Tracker are read from the IAnalytics argument
    /// afresh on every call, so swapping either on the service takes effect on the next call
    /// without any reset.
    /// </summary>
    public static class AnalyticsExtensions
    {
        /// <summary>
        /// Sends a screen_view event whose screen name comes from the runtime type of the view
        /// model passed in, not from TViewModel, so a value typed as a base class still reports the
        /// derived class name.
        /// </summary>
        public static void Track<TViewModel>(this IAnalytics service, TViewModel screenViewModel)
        {
            // Replace removes every occurrence of "ViewModel", not just a suffix:
            // "BasketReviewViewModel" becomes "BasketReview", and "ViewModelHostViewModel" becomes
            // "Host". A null view model throws here, before any null-conditional check can stop
            // it.
            var screenName = screenViewModel.GetType().Name.Replace("ViewModel", string.Empty);

            // A null service or a missing factory leaves openScreenEvent null, so the method
            // returns silently without tracking anything.
            var openScreenEvent = service?.EventFactory?.BuildEvent("screen_view");
            if (openScreenEvent != null)
            {
                // Unlike the other methods, screen_name is written straight into Params and no
                // guest-state or user-id builders run, so this event carries only the screen name
                // on top of whatever BuildEvent sets up.
                openScreenEvent.Params["screen_name"] = screenName;
                // The tracker is read here, after the event is built; if it is null, the event is
                // discarded without any error or log entry.
                service?.Tracker?.TrackEvent(openScreenEvent);
            }
        }

        /// <summary>
        /// Runs the action against service.Tracker only when the tracker is non-null, and logs any
        /// exception instead of rethrowing it. Reading service.Tracker happens inside the try, so a
        /// null service raises a NullReferenceException that is caught and logged too. A null
        /// tracker skips the action silently, with no log entry.
        /// </summary>
        public static void TrackSafe(this IAnalytics service, Action<IAnalyticsTracker> action)
        {
            try
            {
                if (service.Tracker != null)
                    action(service.Tracker);
            }
            catch (Exception e)
            {
                // The logger is created from Log.Current under the "Analytics" category on each
                // failure. The exception object is passed to LogError together with the message
                // that FormatForLog produces from the fixed text.
                Log.Current.CreateLogger("Analytics").LogError(e, e.FormatForLog("Failed to track analytics"));
            }
        }

        /// <summary>
        /// Sends close_modal for a caller-supplied screen name. TrackLocationFavoritePopupClose
        /// uses the same event name but fixes the screen and adds popup, location name and location
        /// id.
        /// </summary>
        public static void TrackCloseModal(this IAnalytics service, string screenName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("close_modal");
            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();
                // As in the other methods, a null tracker at this point means the fully built
                // event is simply dropped.
                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Same shape as TrackCloseModal, with only the event name changed to start_order; the
        /// screen name comes from the caller.
        /// </summary>
        public static void TrackStartOrder(this IAnalytics service, string screenName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("start_order");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends basket_item on the fixed basket_review screen. The item name goes through the
        /// builder, while the other three arguments are stored raw.
        /// </summary>
        public static void TrackBasketItem(this IAnalytics service, string itemName, string foodItem, string category, string productItemId)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("basket_item");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                // foodItem, category and productItemId are written exactly as given, null
                // included. Unlike TrackAddToCart, this method does no substitution with empty
                // strings.
                trackGestureEvent.Params["food_item"] = foodItem;
                trackGestureEvent.Params["category"] = category;
                trackGestureEvent.Params["food_item_id"] = productItemId;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends basket_reward on basket_review, passing the reward's content type through
        /// AddContentParameters.
        /// </summary>
        public static void TrackBasketReward(this IAnalytics service, string contentType)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("basket_reward");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddContentParameters(contentType)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Takes no caller input: my_rewards is always recorded against the basket_review screen
        /// with only guest-state and user-id values.
        /// </summary>
        public static void TrackMyRewards(this IAnalytics service)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("my_rewards");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Uses the event name "basket" with the item name fixed to special_instructions; the
        /// user's instruction text is passed as the content parameter.
        /// </summary>
        public static void TrackBasketSpecialInstruction(this IAnalytics service, string content)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("basket");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddItemNameParameters("special_instructions")
                    .AddContentParameters(content)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends begin_checkout with a timestamp stamped here, plus product ids and names sent as
        /// two separate list parameters.
        /// </summary>
        public static void TrackBeginCheckout(this IAnalytics service, IEnumerable<string> productNames, IEnumerable<string> productIdentifiers)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("begin_checkout");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddItemNameParameters("special_instructions")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                // DateTime.UtcNow.ToString() uses the current culture's default pattern and adds
                // no zone marker. The same instant therefore formats differently on devices with
                // different culture settings, and a consumer of start_date_checkout cannot tell
                // from the string that it is UTC.
                trackGestureEvent.Params["start_date_checkout"] = DateTime.UtcNow.ToString();
                // ToList enumerates the sequence once, at this point, so a lazy query runs here. A
                // null sequence passes null to AddListParameters rather than an empty list.
                trackGestureEvent.AddListParameters("content_id", productIdentifiers?.ToList());
                // Names are added after ids, under the key "name"; the two lists are not paired or
                // checked for equal length.
                trackGestureEvent.AddListParameters("name", productNames?.ToList());

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends remove_item_message on basket_review, carrying both the popup name and the item
        /// name.
        /// </summary>
        public static void TrackRemoveItemMessage(this IAnalytics service, string itemName, string popupName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("remove_item_message");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddPopupNameParameters(popupName)
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Every value arrives as a string, quantity and price included, and is stored unchanged,
        /// so the caller decides number and date formats.
        /// </summary>
        public static void TrackRemoveFromCart(this IAnalytics service, string itemName, string popupName, string quantity, string itemCategory, string itemId, string price, string startDate)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("remove_from_cart");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddPopupNameParameters(popupName)
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                trackGestureEvent.Params["quantity"] = quantity;
                trackGestureEvent.Params["item_category"] = itemCategory;
                trackGestureEvent.Params["item_id"] = itemId;
                trackGestureEvent.Params["price"] = price;
                // start_date is the caller's string; unlike TrackBeginCheckout, this method does
                // not stamp the time itself.
                trackGestureEvent.Params["start_date"] = startDate;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Shares the event name pickup_time_option with TrackPickupTimeOption and
        /// TrackEditOrderTime. The three are told apart only by their parameters: this one writes
        /// "default", the second writes "content_type", and the third writes neither.
        /// </summary>
        public static void TrackDefaultPickupTimeOption(this IAnalytics service, string defaultOption, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("pickup_time_option");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess);

                // The default option is stored raw under "default", after the builders have run.
                trackGestureEvent.Params["default"] = defaultOption;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Same event and builders as TrackDefaultPickupTimeOption; only the key holding the chosen
        /// option differs.
        /// </summary>
        public static void TrackPickupTimeOption(this IAnalytics service, string pickupTimeOption, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("pickup_time_option");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess);

                // The chosen option goes under content_type. No AddContentParameters call is made
                // here, so any key that builder would use is not set by this method.
                trackGestureEvent.Params["content_type"] = pickupTimeOption;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends pickup_time_option with only screen, guest-state and user-id values: no success
        /// flag and no option value.
        /// </summary>
        public static void TrackEditOrderTime(this IAnalytics service)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("pickup_time_option");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends save_time with the item name fixed to "done", the success and ASAP flags, and a
        /// snapshot of the selected and current date, time and time zone. All five date and time
        /// values are caller strings passed through unchanged.
        /// </summary>
        public static void TrackSaveTime(this IAnalytics service, string dateSelected, string timeSelected, string currentTime, string currentDate, string timeZone, bool isAsap, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("save_time");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess)
                    .AddItemNameParameters("done")
                    .AddIsAsapParameters(isAsap);

                // These five keys are set after the builder chain and are not checked for null or
                // format.
                trackGestureEvent.Params["date_selected"] = dateSelected;
                trackGestureEvent.Params["time_selected"] = timeSelected;
                trackGestureEvent.Params["current_time"] = currentTime;
                trackGestureEvent.Params["current_date"] = currentDate;
                trackGestureEvent.Params["time_zone"] = timeZone;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Uses the same save_time name as TrackSaveTime but carries an error value instead of the
        /// date and time fields. Consumers can separate the two only by which parameters are
        /// present.
        /// </summary>
        public static void TrackSaveTimeButton(this IAnalytics service, string error, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("save_time");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddItemNameParameters("done")
                    .AddGuestStateParameters()
                    .AddErrorParameters(error)
                    .AddSuccessParameters(isSuccess)
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends save_contact_info on basket_review with the popup name and success flag.
        /// </summary>
        public static void TrackSaveContactInfo(this IAnalytics service, string popupName, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("save_contact_info");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddPopupNameParameters(popupName)
                    .AddGuestStateParameters()
                    .AddSuccessParameters(isSuccess)
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Passes itemType through the item-name builder, so it lands wherever
        /// AddItemNameParameters writes the item name.
        /// </summary>
        public static void TrackChangeLocation(this IAnalytics service, string popupName, string itemType)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("change_location");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddPopupNameParameters(popupName)
                    .AddGuestStateParameters()
                    .AddItemNameParameters(itemType)
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Carries exactly the same parameters as TrackChangeLocation; only the event name differs.
        /// </summary>
        public static void TrackChangeLocationProductsLoss(this IAnalytics service, string popupName, string itemType)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("change_location_products_loss");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_review")
                    .AddPopupNameParameters(popupName)
                    .AddGuestStateParameters()
                    .AddItemNameParameters(itemType)
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Unlike most methods in this class, this one makes no AddUserIdParameters call, so it
        /// adds no user-id values; the screen name comes from the caller.
        /// </summary>
        public static void TrackCrossSell(this IAnalytics service, string screenName, string popupName, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("cross_sell");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddPopupNameParameters(popupName)
                    .AddGuestStateParameters()
                    .AddItemNameParameters(itemName);

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends checkout_progress on basket_checkout, with the checkout option stored raw under
        /// checkout_option.
        /// </summary>
        public static void TrackCheckoutProgress(this IAnalytics service, string checkoutOption)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("checkout_progress");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_checkout")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                trackGestureEvent.Params["checkout_option"] = checkoutOption;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends add_payment on basket_checkout; payment_type is written raw after the builders.
        /// </summary>
        public static void TrackAddPayment(this IAnalytics service, string paymentType)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("add_payment");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_checkout")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                trackGestureEvent.Params["payment_type"] = paymentType;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// error defaults to null and is handed to AddErrorParameters as given, so how a successful
        /// order without an error is represented depends on that builder.
        /// </summary>
        public static void TrackPlaceOrder(this IAnalytics service, bool isSuccess, string error = null)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("place_order");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_checkout")
                    .AddErrorParameters(error)
                    .AddSuccessParameters(isSuccess)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Errors arrive as a list and go through AddErrorsParameters, the plural builder, not the
        /// single-error one. The save-card flag goes through AddBoolParameters under the key
        /// "save_card".
        /// </summary>
        public static void TrackAddCard(this IAnalytics service, string paymentType, bool isSaveCard, bool isSuccess, IList<string> errors)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("add_card");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_checkout")
                    .AddSuccessParameters(isSuccess)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddBoolParameters("save_card", isSaveCard)
                    .AddErrorsParameters(errors);

                trackGestureEvent.Params["payment_type"] = paymentType;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends menu_item on menu_products with the item name and category, each through its own
        /// builder.
        /// </summary>
        public static void TrackMenuItem(this IAnalytics service, string itemName, string category)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("menu_item");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("menu_products")
                    .AddItemNameParameters(itemName)
                    .AddCategoryParameters(category)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// The only event method that routes through TrackSafe. The model provider runs lazily
        /// inside the guarded action, so it is called only when service.Tracker is non-null. Any
        /// exception from the provider, a builder or the tracker is logged rather than thrown. A
        /// null service also ends in a logged NullReferenceException, because the extension call
        /// still reaches TrackSafe.
        /// </summary>
        public static void TrackAddToCart(this IAnalytics service, Func<AddToCartEventModel> addToCartEventModelProvider)
        {
            service.TrackSafe(tracker =>
            {
                // If the provider returns null, nothing is sent and nothing is logged.
                var eventModel = addToCartEventModelProvider();
                var trackGestureEvent = service?.EventFactory?.BuildEvent("add_to_cart");

                if (trackGestureEvent != null && eventModel != null)
                {
                    trackGestureEvent
                        .AddScreenNameParameters(eventModel.ScreenName)
                        .AddItemIdParameters(eventModel.ItemId)
                        .AddItemNameParameters(eventModel.ItemName)
                        .AddGuestStateParameters()
                        .AddUserIdParameters();

                    // Null values are replaced with string.Empty, so on every sent event these
                    // four keys hold strings; for example, a null Quantity is sent as "".
                    trackGestureEvent.Params["quantity"] = eventModel.Quantity ?? string.Empty;
                    trackGestureEvent.Params["price"] = eventModel.Price ?? string.Empty;
                    trackGestureEvent.Params["start_date"] = eventModel.StartDate ?? string.Empty;
                    trackGestureEvent.Params["size"] = eventModel.Size ?? string.Empty;
                    // bool.ToString yields "True" or "False", not lowercase.
                    trackGestureEvent.Params["upsell"] = eventModel.IsUpSell.ToString();

                    // Each customization key becomes its own list parameter name, with its value
                    // passed to AddListParameters. The number of keys therefore varies from event
                    // to event.
                    if (eventModel.Customizations != null)
                        foreach (var customization in eventModel.Customizations)
                            trackGestureEvent.AddListParameters(customization.Key, customization.Value);

                    // Extra items are written last, straight into Params with no null
                    // substitution. An extra key equal to a fixed one, such as "price", is
                    // assigned after the fixed value.
                    if (eventModel.ExtraItems != null)
                        foreach (var item in eventModel.ExtraItems)
                            trackGestureEvent.Params[item.Key] = item.Value;

                    // Sends through the tracker that TrackSafe checked and passed in, not a fresh
                    // read of service.Tracker.
                    tracker.TrackEvent(trackGestureEvent);
                }
            });
        }

        /// <summary>
        /// Sends location_call on basket_confirmation with the location name through its builder.
        /// </summary>
        public static void TrackLocationCall(this IAnalytics service, string location)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("location_call");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_confirmation")
                    .AddLocationNameParameters(location)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Same parameters as TrackLocationCall; only the event name differs.
        /// </summary>
        public static void TrackLocationNavigate(this IAnalytics service, string location)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("location_navigate");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_confirmation")
                    .AddLocationNameParameters(location)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends confirmation on basket_confirmation with the caller's item name.
        /// </summary>
        public static void TrackConfirmation(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("confirmation");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("basket_confirmation")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Builds, but does not send, the sign_up event shared by TrackSignUpSuccess and
        /// TrackSignUpFailure. It returns null when the service or factory is missing, and both
        /// callers rely on that null to skip tracking.
        /// </summary>
        private static AnalyticsEvent GetSignUpAnalyticsEvent(this IAnalytics service, bool isSocialSignUp, bool isPolicyAgreementSelected, bool isSmsMessageOption, bool isEmailMessageOption, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("sign_up");

            if (trackGestureEvent != null)
            {
                // isSocialSignUp chooses between "sign_up_facebook" and "sign_up"; TrackSignUpLink
                // applies the same rule.
                var screenName = isSocialSignUp ? "sign_up_facebook" : "sign_up";

                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess);

                // Stored as "True" or "False" through bool.ToString.
                trackGestureEvent.Params["policy_agreement"] = isPolicyAgreementSelected.ToString();

                // Options are collected in a fixed order, sms then email: both flags true give
                // ["sms", "email"], email alone gives ["email"], and both false still pass an
                // empty list.
                var textMessageOptions = new List<string>();
                if (isSmsMessageOption)
                    textMessageOptions.Add("sms");
                if (isEmailMessageOption)
                    textMessageOptions.Add("email");
                trackGestureEvent.AddListParameters("message_options", textMessageOptions);
            }

            return trackGestureEvent;
        }

        /// <summary>
        /// The success flag is fixed to true and no errors are attached.
        /// </summary>
        public static void TrackSignUpSuccess(this IAnalytics service, bool isSocialSignUp, bool isPolicyAgreementSelected, bool isSmsMessageOption, bool isEmailMessageOption)
        {
            var trackGestureEvent = service.GetSignUpAnalyticsEvent(isSocialSignUp, isPolicyAgreementSelected, isSmsMessageOption, isEmailMessageOption, true);
            if (trackGestureEvent != null)
                service?.Tracker?.TrackEvent(trackGestureEvent);
        }

        public static void TrackSignUpFailure(this IAnalytics service, bool isSocialSignUp, bool isPolicyAgreementSelected, bool isSmsMessageOption, bool isEmailMessageOption, IList<string> errors)
        {
            // Success is fixed to false here, and the errors are added afterwards, on top of the
            // shared parameters.
            var trackGestureEvent = service.GetSignUpAnalyticsEvent(isSocialSignUp, isPolicyAgreementSelected, isSmsMessageOption, isEmailMessageOption, false);
            if (trackGestureEvent != null)
            {
                trackGestureEvent.AddErrorsParameters(errors);
                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends sign_up_links with content fixed to "form_links" and the tapped link's label
        /// stored raw under item_type.
        /// </summary>
        public static void TrackSignUpLink(this IAnalytics service, bool isSocialSignUp, string linkItemLabel)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("sign_up_links");

            if (trackGestureEvent != null)
            {
                var screenName = isSocialSignUp ? "sign_up_facebook" : "sign_up";

                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddContentParameters("form_links")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                trackGestureEvent.Params["item_type"] = linkItemLabel;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Uses AddPopupNameParameters("login") and makes no AddScreenNameParameters call. The
        /// sign-in method goes under "method", whereas TrackSignIn uses "sign_method".
        /// </summary>
        public static void TrackLogin(this IAnalytics service, string method)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("login");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddPopupNameParameters("login")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                trackGestureEvent.Params["method"] = method;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends sign_in_labels on the login screen with the tapped label as the item name.
        /// </summary>
        public static void TrackSignInLabels(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("sign_in_labels");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("login")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// errors defaults to null and is passed to AddErrorsParameters as given, as in
        /// TrackAddCard.
        /// </summary>
        public static void TrackSignIn(this IAnalytics service, string method, bool isSuccess, IList<string> errors = null)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("sign_in");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("login")
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess)
                    .AddErrorsParameters(errors);

                // The key is sign_method here, not the "method" key used by TrackLogin.
                trackGestureEvent.Params["sign_method"] = method;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Passes a purchase event the caller built straight to the tracker. The factory is not
        /// used and no builders run here, so no screen, guest-state or user-id values are added by
        /// this method. A null service or tracker drops the event.
        /// </summary>
        public static void TrackEcommercePurchase(this IAnalytics service, AnalyticsPurchaseEvent ecommercePurchaseEvent)
        {
            service?.Tracker?.TrackEvent(ecommercePurchaseEvent);
        }

        /// <summary>
        /// Sends rewards on the rewards screen; the redemption option is written raw under
        /// reward_redemption_option.
        /// </summary>
        public static void TrackRewards(this IAnalytics service, string itemName, string rewardRedemptionOption)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("rewards");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("rewards")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                trackGestureEvent.Params["reward_redemption_option"] = rewardRedemptionOption;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Takes no caller input: edit_profile on profile_settings with only guest-state and
        /// user-id values.
        /// </summary>
        public static void TrackEditProfile(this IAnalytics service)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("edit_profile");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("profile_settings")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends profile_settings with the caller's item name, on the screen of the same name.
        /// </summary>
        public static void TrackProfileSettings(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("profile_settings");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("profile_settings")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends profile with the success flag and an error list, built through the same plural
        /// errors builder as sign-in.
        /// </summary>
        public static void TrackProfile(this IAnalytics service, bool isSuccess, IList<string> errors)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("profile");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("profile_settings")
                    .AddSuccessParameters(isSuccess)
                    .AddErrorsParameters(errors)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends footer_location_selection for a screen name the caller supplies.
        /// </summary>
        public static void TrackFooterLocationSelection(this IAnalytics service, string screenName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("footer_location_selection");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends order_option on the order_type screen with the chosen item name.
        /// </summary>
        public static void TrackOrderOption(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("order_option");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                   .AddScreenNameParameters("order_type")
                   .AddItemNameParameters(itemName)
                   .AddGuestStateParameters()
                   .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends pick_up_option on the pickup_option screen with the chosen item name.
        /// </summary>
        public static void TrackPickUpOption(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("pick_up_option");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                   .AddScreenNameParameters("pickup_option")
                   .AddItemNameParameters(itemName)
                   .AddGuestStateParameters()
                   .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends location_listing_options with a screen and item name derived from isChangeToMap.
        /// </summary>
        public static void TrackLocationChangeMode(this IAnalytics service, bool isChangeToMap)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("location_listing_options");

            if (trackGestureEvent != null)
            {
                // true gives screen locations_list with item change_to_map_view; false gives
                // locations_map with change_to_list_view, so the screen recorded is the view being
                // left.
                var screenName = isChangeToMap ? "locations_list" : "locations_map";
                var linkName = isChangeToMap ? "change_to_map_view" : "change_to_list_view";
                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddItemNameParameters(linkName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// The search text is stored raw under "term"; no item-name builder runs.
        /// </summary>
        public static void TrackLocationSearch(this IAnalytics service, string searchContent)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("location_search");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_list")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                trackGestureEvent.Params["term"] = searchContent;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends the event name exactly as spelled in the string, on locations_list, with the
        /// location name through its builder.
        /// </summary>
        public static void TrackLocationInformation(this IAnalytics service, string locationName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("location_infomation");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_list")
                    .AddLocationNameParameters(locationName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Takes no caller input: detect_location on locations_map.
        /// </summary>
        public static void TrackLocationDetect(this IAnalytics service)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("detect_location");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_map")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends map_pin on locations_map with the pinned location's name.
        /// </summary>
        public static void TrackLocationPin(this IAnalytics service, string locationName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("map_pin");

            if (trackGestureEvent != null)
            {
                trackGestureEvent.AddScreenNameParameters("locations_map")
                    .AddLocationNameParameters(locationName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Builds the same map_view event with the same parameters as TrackLocationZoomOut, so the
        /// sent events do not record the zoom direction.
        /// </summary>
        public static void TrackLocationZoomIn(this IAnalytics service)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("map_view");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_map")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Identical in output to TrackLocationZoomIn.
        /// </summary>
        public static void TrackLocationZoomOut(this IAnalytics service)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("map_view");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_map")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Takes no caller input: search_area on locations_map.
        /// </summary>
        public static void TrackLocationSearchArea(this IAnalytics service)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("search_area");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_map")
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends select_location on locations_map with the chosen location's name.
        /// </summary>
        public static void TrackLocationSelect(this IAnalytics service, string locationName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("select_location");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_map")
                    .AddLocationNameParameters(locationName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends map_view_listing with the location name through its builder and the address stored
        /// raw under location_address.
        /// </summary>
        public static void TrackLocationMapViewListing(this IAnalytics service, string locationName, string locationAddress)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("map_view_listing");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                .AddScreenNameParameters("locations_map")
                .AddLocationNameParameters(locationName)
                .AddGuestStateParameters()
                .AddUserIdParameters();

                trackGestureEvent.Params["location_address"] = locationAddress;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Reuses the close_modal event name from TrackCloseModal, but fixes the screen to
        /// locations_list and adds the popup title, location name and raw location_id.
        /// </summary>
        public static void TrackLocationFavoritePopupClose(this IAnalytics service, string popupTitle, string locationName, string locationId)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("close_modal");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_list")
                    .AddPopupNameParameters(popupTitle)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddLocationNameParameters(locationName);

                trackGestureEvent.Params["location_id"] = locationId;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends location_favorite from the favorite popup, with the success flag, popup title,
        /// location name and id, plus the pressed button's label.
        /// </summary>
        public static void TrackLocationFavoritePopup(this IAnalytics service, string popupTitle, string locationName, string locationId, string buttonLabel, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("location_favorite");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("locations_list")
                    .AddPopupNameParameters(popupTitle)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess)
                    .AddLocationNameParameters(locationName);

                trackGestureEvent.Params["location_id"] = locationId;
                // The button label is written directly under item_name rather than through
                // AddItemNameParameters.
                trackGestureEvent.Params["item_name"] = buttonLabel;


                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Uses the same location_favorite name as the popup variant, but with a caller-chosen
        /// screen and no popup title or button label.
        /// </summary>
        public static void TrackLocationFavorite(this IAnalytics service, string screenName, string locationName, string locationId, bool isSuccess)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("location_favorite");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters(screenName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters()
                    .AddSuccessParameters(isSuccess)
                    .AddLocationNameParameters(locationName);

                trackGestureEvent.Params["location_id"] = locationId;

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends fav_recents_top_links on recents_and_favorites with the tapped link as the item
        /// name.
        /// </summary>
        public static void TrackFavoritesRecentsTopLinks(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("fav_recents_top_links");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("recents_and_favorites")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends reorder on recents_and_favorites; same shape as the neighbouring favorites
        /// methods, differing only in event name.
        /// </summary>
        public static void TrackReorder(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("reorder");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("recents_and_favorites")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }

        /// <summary>
        /// Sends add_favorite_to_cart on recents_and_favorites with the item name. It is separate
        /// from TrackAddToCart and has none of that method's exception guarding or null-to-empty
        /// substitution.
        /// </summary>
        public static void TrackAddFavoriteToCart(this IAnalytics service, string itemName)
        {
            var trackGestureEvent = service?.EventFactory?.BuildEvent("add_favorite_to_cart");

            if (trackGestureEvent != null)
            {
                trackGestureEvent
                    .AddScreenNameParameters("recents_and_favorites")
                    .AddItemNameParameters(itemName)
                    .AddGuestStateParameters()
                    .AddUserIdParameters();

                service?.Tracker?.TrackEvent(trackGestureEvent);
            }
        }
    }
}
