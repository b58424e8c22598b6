/*
 * Forwards text to the injected platform share request and returns its task; the text is passed on
 * unchanged.
 */
namespace WelneRo.Framework.Application.Services.Share
{
    using System.Threading.Tasks;
    using WelneRo.Framework.Infrastructure.Sharing;

    public class ShareService : IShareService
    {
        private readonly IShare _share;

        public ShareService(IShare share)
        {
            _share = share;
        }

        public Task ShareAsync(string text)
        {
            return _share.RequestAsync(text);
        }
    }
}
