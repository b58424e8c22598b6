/*
 * Forwards events and per-user custom data to the Britefen library. Every call hands its work to
 * MainThread.BeginInvokeOnMainThread, which runs it at once when already on the main thread and
 * queues it otherwise. Any exception inside that work is swallowed, so callers get no signal of
 * failure.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Java.Lang;
using Plugin.CurrentActivity;
using Xamarin.Essentials;
using LandaTra.Android;
using System.Linq;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class BritefenHelper
    {
        public static void Engage(string eventName, IDictionary<string, object> customData = null)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Android.App.Activity activity = CrossCurrentActivity.Current.Activity;

                    // With no current activity the event is dropped, not kept for later.
                    if (activity == null)
                    {
                        return;
                    }

                    if (customData == null || customData.Any() == false)
                    {
                        Britefen.Engage(activity, eventName);
                    }
                    else
                    {
                        // Values are sent as their ToString text. A null value throws inside the
                        // try, so the whole event is dropped.
                        var customDataObject = new Dictionary<string, Java.Lang.Object>();
                        foreach (var customDataElement in customData)
                        {
                            customDataObject.Add(customDataElement.Key, customDataElement.Value.ToString());
                        }
                        Britefen.Engage(activity, eventName, customDataObject);
                    }
                }
                catch (System.Exception)
                {
                }
            });
        }

        public static void SetCustomData(string key, long value)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // Zero doubles as the signal to clear the key: SetCustomData("x", 0) removes
                    // it, while 5 is stored as a Java Long.
                    if (value == 0)
                    {
                        Britefen.RemoveCustomPersonData(key);
                    }
                    else
                    {
                        Britefen.AddCustomPersonData(key, new Java.Lang.Long(value));
                    }
                }
                catch (System.Exception)
                {
                }
            });
        }

        public static void SetCustomData(string key, string value)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // Null, empty or whitespace values remove the key instead of storing blank
                    // text.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        Britefen.RemoveCustomPersonData(key);
                    }
                    else
                    {
                        Britefen.AddCustomPersonData(key, value);
                    }
                }
                catch (System.Exception)
                {
                }
            });
        }
    }
}
