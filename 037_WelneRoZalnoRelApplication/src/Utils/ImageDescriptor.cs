namespace WelneRo.ZalnoRel.Application.Utils
{
    /// <summary>
    /// Names an image that the app maps to its own resource; the name is the lookup key.
    /// </summary>
    public class ImageDescriptor
    {
        private ImageDescriptor(string imageName)
        {
            ImageName = imageName;
        }

        public string ImageName { get; }

        public static readonly ImageDescriptor FavoriteImage = new ImageDescriptor(nameof(FavoriteImage));
    }
}
