/*
 * Records that the first login was passed and reports whether it was.
 */
namespace WelneRo.ZalnoRel.Application.ApplicationContext
{
    public interface IApplicationContextService
    {
        void PassFirstLogin();
        bool GetFirstLogin();
    }
}
