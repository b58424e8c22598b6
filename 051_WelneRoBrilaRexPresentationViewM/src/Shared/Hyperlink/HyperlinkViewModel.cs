/*
 * Turns text that may contain one HTML-style anchor tag into plain display text plus a Hyperlink,
 * and exposes a command that opens that link through the platform. SetText first publishes the raw
 * text. If the pattern matches, it then replaces the tag with its inner description and stores the
 * extracted URL and description. OpenHyperlinkCommand reads Hyperlink when it runs, so it does
 * nothing until SetText has found a link.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using FlexiMvvm.Commands;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.Hyperlink
{
    public class HyperlinkViewModel : ViewModel
    {
        private readonly 	IPlatformInteractions _platformInteractions;

        /// <summary>
        /// Matches only the exact form &lt;a href="..."&gt;...&lt;/a&gt; with lazy groups: group 1
        /// is the quoted address and group 2 is the inner text. For example, Read &lt;a
        /// href="x"&gt;terms&lt;/a&gt; yields Text "Read terms" and Hyperlink("terms", "x").
        /// </summary>
        private readonly Regex _linkRegex = new Regex("<a href=\"(.*?)\">(.*?)</a>");

        private string _text;
        private Hyperlink _hyperlink;

        public HyperlinkViewModel(IPlatformInteractions platformInteractions)
        {
            _platformInteractions = platformInteractions;
        }

        public string Text
        {
            get => _text;
            private set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal))
                {
                    return;
                }

                _text = value;
                RaisePropertyChanged();
            }
        }

        public Hyperlink Hyperlink
        {
            get => _hyperlink;
            private set
            {
                if (Equals(_hyperlink, value))
                {
                    return;
                }

                _hyperlink = value;
                RaisePropertyChanged();
            }
        }

        public Command OpenHyperlinkCommand => CommandProvider.GetForAsync(OpenHyperlinkAsync);

        public void SetText(string text)
        {
            Text = text;

            // Only the first match is used. Replace then swaps every occurrence of that exact tag
            // string for its description.
            if (text != null && _linkRegex.IsMatch(text))
            {
                var match = _linkRegex.Match(text);
                var wholeLinkText = match.Groups[0].Value;
                var url = match.Groups[1].Value;
                var description = match.Groups[2].Value;

                Text = text.Replace(wholeLinkText, description);
                Hyperlink = new Hyperlink(description, url);
            }
        }

        private async Task OpenHyperlinkAsync()
        {
            if (Hyperlink != null)
            {
                // The single-argument Uri constructor needs an absolute address, so a relative
                // href makes this throw.
                var uri = new Uri(Hyperlink.Url);
                await _platformInteractions.OpenUrlAsync(uri);
            }
        }
    }
}
