/*
 * Gives an FFImageLoading image view a 200 ms fade-in, applied to cached images too. It also adds
 * a weak subscription to OnSuccess that clears the view's background to transparent once an image
 * loads. Any background set beforehand therefore stays visible until a load succeeds.
 */
using Android.Graphics;
using Android.Views;
using FFImageLoading.Cross;
using FlexiMvvm.Weak.Subscriptions;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class MvxCachedImageViewStyleExtensions
    {
        public static MvxCachedImageView SetMvxCachedImageViewStyle(this MvxCachedImageView image)
        {
            image.FadeAnimationDuration = 200;
            image.FadeAnimationEnabled = true;
            image.FadeAnimationForCachedImages = true;

            _ = new EventHandlerWeakEventSubscription<MvxCachedImageView, FFImageLoading.Args.SuccessEventArgs>(
                image,
                (i, handler) => i.OnSuccess += handler,
                (i, handler) => i.OnSuccess -= handler,
                (e, args) =>
                {
                    try
                    {
                        if (e is MvxCachedImageView i)
                        {
                            // The background change runs on the main thread, where view calls
                            // belong, and any exception is swallowed.
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                i.SetBackgroundColor(Color.Transparent);
                            });
                        }
                    }
                    catch
                    {
                    }
                });

            return image;
        }
    }
}
