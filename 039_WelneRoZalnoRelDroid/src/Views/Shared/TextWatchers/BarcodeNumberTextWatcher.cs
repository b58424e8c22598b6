/*
 * Text watcher that rewrites an edit field's content into barcode number format after each change,
 * using BarcodeNumberFormatter.
 */
using System;
using Android.Text;
using WelneRo.ZalnoRel.Application.Utils;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.TextWatchers;

public class BarcodeNumberTextWatcher : Java.Lang.Object, ITextWatcher
{
    private string _current = string.Empty;

    public void AfterTextChanged(IEditable? s)
    {
        if (s!.Length() == 0 || s.ToString() == _current)
        {
            return;
        }

        if (!BarcodeNumberFormatter.TryFormatBarcodeNumber(s.ToString()!, out var formattedText))
        {
            return;
        }

        // Storing the formatted text makes the change fired by Replace return early, so the
        // watcher does not reformat its own output in a loop.
        _current = formattedText;
        s.Replace(0, s.Length(), formattedText);
    }

    public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
    {
    }

    public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
    {
    }
}
