// Stand-in for Mono.Android: Android.Text, Android.Text.Method, Android.Text.Style.
using System;
using Android.Runtime;

namespace Android.Text
{
    /// <summary>
    /// Imitates the Android text types the app uses: input-type flags, editable and watcher
    /// interfaces, text-change event data, a length filter, and shared transformation and movement
    /// method instances.
    /// </summary>
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        NumberFlagSigned = 4096,
        NumberFlagDecimal = 8192,
        TextFlagCapWords = 8192,
        TextFlagCapSentences = 16384,
        TextFlagNoSuggestions = 524288,
        TextFlagMultiLine = 131072,
        TextVariationEmailAddress = 32,
        TextVariationPersonName = 96,
        TextVariationPostalAddress = 112,
        TextVariationPassword = 128,
        TextVariationVisiblePassword = 144,
        NumberVariationPassword = 16,
    }

    public interface IEditable : Java.Lang.ICharSequence
    {
        int Length();
        IEditable Replace(int st, int en, string text);
        IEditable Replace(int st, int en, string text, int start, int end);
        IInputFilter[] GetFilters();
        void SetFilters(IInputFilter[] filters);
        void Clear();
    }

    public interface IInputFilter : IJavaObject
    {
    }

    public interface ITextWatcher : IJavaObject
    {
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
        void AfterTextChanged(IEditable s);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int beforeCount, int afterCount) { Text = text?.ToString() ?? string.Empty; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public System.Collections.Generic.IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    /// <summary>Limits the text set on a TextView to a length.</summary>
    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter, Android.Widget.IInputFilterStandIn
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        public int Max { get; }
        /// <summary>
        /// Android's LengthFilter also counts the text already in the view. This stub only cuts the
        /// given text to Max characters.
        /// </summary>
        string Android.Widget.IInputFilterStandIn.Filter(string text) => text != null && text.Length > Max ? text.Substring(0, Max) : text;
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string text) => string.IsNullOrEmpty(text);
        public enum TruncateAt { Start, Middle, End, Marquee }
    }
}

namespace Android.Text.Method
{
    public interface ITransformationMethod : IJavaObject { }
    public interface IMovementMethod : IJavaObject { }

    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod();
    }

    public class HideReturnsTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public static HideReturnsTransformationMethod Instance { get; } = new HideReturnsTransformationMethod();
    }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static LinkMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Text.Style
{
    /// <summary>Names the namespace the code opens with a using directive; no member of it is called.</summary>
    internal static class NamespaceAnchor { }
}
