/*
 * A TimePicker whose minute column can step by an interval, and which passes user time changes to
 * one external listener while holding back changes it makes itself. Each public constructor resets
 * the time to midnight and applies the current interval. SetMinuteInterval reshapes the internal
 * minute NumberPicker so that each position stands for a multiple of the interval. SetTime divides
 * real minutes into a position, and OnTimeChanged multiplies a position back into minutes.
 * SetOnTimeChangedListener keeps the caller's listener and registers an internal wrapper with the
 * platform, and a flag stops forwarding while SetTime runs.
 */
namespace WelneRo.Framework.Views.DateTimePicker
{
    using System;
    using System.Collections.Generic;
    using Android.OS;
    using Android.Runtime;
    using Android.Widget;
    using Microsoft.Extensions.Logging;
    using WelneRo.Framework.Logging;
    using WelneRo.Framework.Views;
    
    public class FrameworkTimePicker : Android.Widget.TimePicker
    {
        /// <summary>
        /// Represents the logger instance.
        /// </summary>
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<FrameworkTimePicker>();

        /// <summary>
        /// Holds the time changed listener.
        /// </summary>
        private IOnTimeChangedListener _listener;

        /// <summary>
        /// Minutes per step of the minute column. It starts at 1 and changes only through
        /// SetMinuteInterval, which accepts values of 1 or more.
        /// </summary>
        public int MinuteInterval { get; private set; } = 1;

        /// <summary>
        /// Cleared by SetTime while it updates the picker, so that changes it makes are not
        /// forwarded to the listener.
        /// </summary>
        private bool ShouldRaiseTimeChanging { get; set; } = true;

        /// <summary>
        /// Used when wrapping an existing Java instance. It skips Init, so the time and the
        /// interval are left untouched.
        /// </summary>
        protected FrameworkTimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public FrameworkTimePicker(Android.Content.Context context) : base(context)
        {
            Init(context);
        }

        public FrameworkTimePicker(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public FrameworkTimePicker(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public FrameworkTimePicker(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        private void Init(Android.Content.Context context)
        {
            // Set the time to 00:00
            SetTime(TimeSpan.Zero);

            SetMinuteInterval(MinuteInterval);
        }

        public override void SetOnTimeChangedListener(IOnTimeChangedListener onTimeChangedListener)
        {
            _listener = onTimeChangedListener;
            // The platform only sees the wrapper, which builds a TimeSpan and calls OnTimeChanged;
            // the caller's listener gets the scaled values from there. Passing null stores null,
            // so nothing is forwarded, although the wrapper stays registered.
            base.SetOnTimeChangedListener(new TimeChangedListener(OnTimeChanged));
        }

        public void SetMinuteInterval(int minuteInterval)
        {
            try
            {
                // Values below 1 are ignored. This also keeps the divisions by MinuteInterval here
                // and in SetTime from dividing by zero.
                if (minuteInterval < 1) return;

                MinuteInterval = minuteInterval;

                // Get a reference to the minute picker
                var minutePickerId = Context?.Resources?.GetIdentifier("android:id/minute", null, null);
                // GetIdentifier returns 0 when no such resource exists. In that case, or when no
                // child has that id, the column is left unchanged.
                if (minutePickerId != null && minutePickerId != 0)
                {
                    var minutePicker = FindViewById<NumberPicker>(minutePickerId.Value);
                    if (minutePicker != null)
                    {
                        minutePicker.MinValue = 0;
                        // For example, an interval of 15 gives positions 0 to 3, shown as 00, 15,
                        // 30 and 45.
                        minutePicker.MaxValue = (60 / MinuteInterval) - 1;

                        var minuteDisplayedValues = new List<string>();
                        for (var i = 0; i < 60; i += MinuteInterval)
                        {
                            // D2 pads to two digits, so 5 is shown as 05.
                            minuteDisplayedValues.Add(i.ToString("D2"));
                        }
                        minutePicker.SetDisplayedValues(minuteDisplayedValues.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed. MinuteInterval keeps the new value even if the
                // column was not updated.
                _logger.LogError(e, $"Unable to set the minute interval of the time picker due to the error.");
            }
        }

        public void SetTime(TimeSpan time)
        {
            ShouldRaiseTimeChanging = false;

            // Integer division turns real minutes into a column position and rounds down between
            // steps: with an interval of 15, 14:40 selects position 2, shown as 30.
            var minutes = time.Minutes / MinuteInterval;

            // API level 23 added the int Hour and Minute properties; older levels use the
            // Integer-typed CurrentHour and CurrentMinute.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                Hour = time.Hours;
                Minute = minutes;
            }
            else
            {
                CurrentMinute = new Java.Lang.Integer(minutes);
                CurrentHour = new Java.Lang.Integer(time.Hours);
            }

            ShouldRaiseTimeChanging = true;
        }

        private void OnTimeChanged(TimeSpan currentTime)
        {
            if (ShouldRaiseTimeChanging)
            {
                // Scales the position back to real minutes: position 2 with an interval of 15
                // reports 30.
                _listener?.OnTimeChanged(this, currentTime.Hours, currentTime.Minutes * MinuteInterval);
            }
        }
    }
}
