/*
 * Resolves a Firebase dynamic link string to its target deep link Uri by turning Firebase's Java
 * task callbacks into an awaitable .NET Task. ResolveAsync creates one TaskCompletionSource,
 * registers two listener instances that share it (one for success, one for failure), and awaits
 * it; whichever callback runs first sets the result. An empty input, a failure or a missing link
 * all produce null rather than an exception.
 */
using System;
using System.Threading.Tasks;
using Android.Gms.Tasks;
using Firebase.DynamicLinks;
using FlexiMvvm;
using WelneRo.Framework.Logging;
using Java.Interop;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.CallToActions;

internal sealed class DeepLinkResolverAdapter : IDeepLinkResolver
{
    public async Task<Uri?> ResolveAsync(string dynamicLink)
    {
        if (string.IsNullOrEmpty(dynamicLink))
        {
            return null;
        }

        // The awaited result comes only from the listener callbacks registered below.
        var taskCompletionSource = new TaskCompletionSource<Uri?>();

        // Listeners are not bound to an activity, so they still answer if the activity stops
        // before Firebase does.
        _ = FirebaseDynamicLinks
            .Instance
            .GetDynamicLink(Android.Net.Uri.Parse(dynamicLink))
            .AddOnSuccessListener(
                new FirebaseDynamicLinkListener(taskCompletionSource, dynamicLink.NotNull()))
            .AddOnFailureListener(
                new FirebaseDynamicLinkListener(taskCompletionSource, dynamicLink.NotNull()));

        return await taskCompletionSource.Task;
    }
}

internal sealed class FirebaseDynamicLinkListener : Java.Lang.Object, IOnSuccessListener, IOnFailureListener
{
    private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<FirebaseDynamicLinkListener>();
    private readonly TaskCompletionSource<Uri?> _taskCompletionSource;
    private readonly string _dynamicLink;

    internal FirebaseDynamicLinkListener(
        TaskCompletionSource<Uri?> taskCompletionSource,
        string dynamicLink)
    {
        if (taskCompletionSource is null)
        {
            throw new ArgumentNullException(nameof(taskCompletionSource));
        }

        if (dynamicLink is null)
        {
            throw new ArgumentNullException(nameof(dynamicLink));
        }

        _taskCompletionSource = taskCompletionSource;
        _dynamicLink = dynamicLink;
    }

    public void OnSuccess(Java.Lang.Object result)
    {
        // The cast may give null or the data may carry no Link, and either case leaves
        // deepLinkString null. For example, a link with no pending data resolves to null.
        var deepLinkString = result
            .JavaCast<PendingDynamicLinkData>()?
            .Link?
            .ToString();

        var deepLink = !string.IsNullOrEmpty(deepLinkString)
            ? new Uri(deepLinkString.NotNull())
            : null;

        _logger.LogDebug(
            "Deep link {DeepLink} resolved for the dynamic link {DynamicLink}.",
            deepLinkString,
            _dynamicLink);

        // TrySetResult is used because both listeners complete the same source, so a second
        // completion is ignored instead of throwing.
        _taskCompletionSource.TrySetResult(deepLink);
    }

    public void OnFailure(Java.Lang.Exception ex)
    {
        _logger.LogError(
            ex,
            "Dynamic link is not handled due to the invalid format.");

        // A failure is reported as a null Uri, so callers get the same result as for an empty
        // link.
        _taskCompletionSource.TrySetResult(null);
    }
}
