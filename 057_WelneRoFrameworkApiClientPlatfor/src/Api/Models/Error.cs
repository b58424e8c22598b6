/*
 * Holds an API error created by Newtonsoft.Json through the marked constructor, which substitutes
 * defaults for missing fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using static FlexiMvvm.StringExtensions;

namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    [JsonObject]
    public sealed class Error
    {
        [JsonConstructor]
        public Error(
            string? code,
            string? statusCode,
            string? message,
            Dictionary<string, string>? errors,
            Dictionary<string, string>? data)
        {
            // A null or whitespace code falls back to statusCode: code " " with statusCode "404"
            // gives "404".
            Code = !string.IsNullOrWhiteSpace(code)
                ? code
                : statusCode.SelfOrEmpty();
            Message = message.SelfOrEmpty();
            // Absent dictionaries become empty ones, so Errors and Data are never null.
            Errors = errors ?? new Dictionary<string, string>();
            Data = data ?? new Dictionary<string, string>();
        }

        public string Code { get; }

        public string Message { get; }

        public IReadOnlyDictionary<string, string> Errors { get; }

        public IReadOnlyDictionary<string, string> Data { get; }
    }
}
