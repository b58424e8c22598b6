/*
 * Carries the ETag of a cached entry into a fetch and, when that ETag is non-empty, builds an
 * If-None-Match header so the request can be made conditional.
 */
using System.Collections.Generic;
using FlexiMvvm;

namespace WelneRo.Framework.Cache;

public sealed class FetchParameters
{
    public FetchParameters(string eTag = null)
    {
        ETag = StringExtensions.SelfOrEmpty(eTag);
        // CustomHeaders is built only here, so it stays null when ETag is empty and callers must
        // check it before use.
        if (!string.IsNullOrEmpty(ETag))
        {
            CustomHeaders = new Dictionary<string, List<string>> {
                { "If-None-Match", new List<string>{ ETag } }
            };
        }
    }

    public string ETag { get; }

    public Dictionary<string, List<string>> CustomHeaders { get; }
}
