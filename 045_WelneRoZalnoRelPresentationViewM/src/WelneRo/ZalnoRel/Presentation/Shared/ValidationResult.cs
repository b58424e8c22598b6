/*
 * Pairs a success flag with error text; Empty means not successful and no error.
 */
namespace WelneRo.ZalnoRel.Presentation.Shared
{
    public struct ValidationResult
    {
        public ValidationResult(bool isSuccess, string error)
        {
            IsSuccess = isSuccess;
            Error = error;
        }

        public static ValidationResult Empty => new ValidationResult(isSuccess: false, error: null);

        public string Error { get; }

        public bool IsSuccess { get; }
    }
}
