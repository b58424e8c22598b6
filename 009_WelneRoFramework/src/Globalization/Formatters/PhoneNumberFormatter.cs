/*
 * Masks phone input into the "(___) ___-____" template. Separator characters are stripped first.
 * Each remaining character then fills the next underscore, the template is cut at the first
 * unfilled slot, and trailing separators are trimmed. For example, "123" gives "(123" and "123456"
 * gives "(123) 456".
 */
using System;
using System.Text.RegularExpressions;

namespace WelneRo.Framework.Globalization.Formatters;

public static class PhoneNumberFormatter
{
    public static bool TryFormat(string phoneNumberInput, out string formattedPhoneNumber)
    {
        formattedPhoneNumber = phoneNumberInput;
        if (string.IsNullOrEmpty(phoneNumberInput))
        {
            return false;
        }

        formattedPhoneNumber = "(___) ___-____";

        // Only the four listed separators are removed, so any other character, letters included,
        // fills a slot like a digit.
        var cleanedPhoneNumberInput = CleanFormattedPhone(phoneNumberInput);
        var regEx = new Regex(Regex.Escape("_"));

        foreach (var digit in cleanedPhoneNumberInput)
        {
            // Each character replaces only the first remaining underscore; characters beyond the
            // tenth find none and are dropped.
            formattedPhoneNumber = regEx.Replace(formattedPhoneNumber, digit.ToString(), 1);
        }

        // Keeps the text before the first unfilled slot: "(123) 45_-____" becomes "(123) 45".
        formattedPhoneNumber = formattedPhoneNumber.Split(new[] { "_" }, StringSplitOptions.None)[0];
        // Checked in the order "-", " ", "(", ")": "(123) " loses its trailing space and becomes
        // "(123", while "(123) 456-" becomes "(123) 456".
        foreach(var separator in Separators)
        {
            if (formattedPhoneNumber.EndsWith(separator, StringComparison.CurrentCulture))
            {
                // Removes everything from the last occurrence of the separator to the end of the
                // text.
                formattedPhoneNumber = formattedPhoneNumber.Remove(formattedPhoneNumber.LastIndexOf(separator, StringComparison.CurrentCulture));
            }
        }

        return true;
    }

    /// <summary>
    /// Also used on its own; returns null or empty input as is.
    /// </summary>
    public static string CleanFormattedPhone(string phoneText)
    {
        if (!string.IsNullOrEmpty(phoneText))
        {
            foreach(var separator in Separators)
            {
                phoneText = phoneText.Replace(separator, string.Empty);
            }
        }
        return phoneText;
    }

    private static readonly string[] Separators = { "-", " ", "(", ")" };
}
