/*
 * Stores values under string keys, reads them back as a caller-chosen type, and removes them.
 */
namespace WelneRo.ZalnoRel.Application.Services.ExecutionContext
{
    public interface IExecutionContextService
    {
        void PutValue(string key, object value);

        TResult GetValue<TResult>(string key);

        void RemoveValue(string key);
    }
}
