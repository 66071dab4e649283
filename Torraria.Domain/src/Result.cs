namespace Torraria.Domain
{
    /// <summary>
    /// Outcome of an operation: success, or failure with an error message.
    /// </summary>
    public class Result
    {
        protected Result(bool success, string error)
        {
            Success = success;
            Error = error;
        }

        public bool Success { get; }

        public bool IsFailure => !Success;

        //! Error message, null on success
        public string Error { get; }

        public static Result Ok() => new Result(true, null);

        public static Result<T> Ok<T>(T value) => new Result<T>(value, true, null);

        public static Result<T> Fail<T>(string error) => new Result<T>(default, false, error);
    }

    /// <summary>
    /// Outcome carrying a value on success.
    /// </summary>
    public class Result<T> : Result
    {
        protected internal Result(T value, bool success, string error) : base(success, error)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
