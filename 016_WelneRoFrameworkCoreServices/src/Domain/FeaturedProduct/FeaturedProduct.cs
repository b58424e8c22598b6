namespace WelneRo.Framework.Domain.FeaturedProduct
{
    /// <summary>
    /// Menu product promoted on the home screen.
    /// </summary>
    public class FeaturedProduct
    {
        public FeaturedProduct(long id)
        {
            Id = id;
        }

        public long Id { get; }

        public string Name { get; set; }

        public string ImageUrl { get; set; }
    }
}
