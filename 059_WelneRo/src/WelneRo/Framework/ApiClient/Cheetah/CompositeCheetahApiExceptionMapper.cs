/*
 * Sealed subclass of CompositeApiExceptionMapper that adds nothing beyond the base constructor.
 */
namespace WelneRo.Framework.ApiClient.Cheetah
{
    public sealed class CompositeCheetahApiExceptionMapper : CompositeApiExceptionMapper
    {
        public CompositeCheetahApiExceptionMapper()
        { }
    }
}
