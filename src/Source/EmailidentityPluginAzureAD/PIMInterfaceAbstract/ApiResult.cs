namespace Proxy.Identity.PIMInterfaceAbstract
{
    /// <summary>
    /// Wrapper that provides a consistent, explicit success/error envelope for API results.
    /// </summary>
    /// <typeparam name="T">Payload type carried on success.</typeparam>
    public class ApiResult<T>
    {
        /// <summary>
        /// Default constructor for a failed result. Populate Success, ErrorCode and ErrorMessage.
        /// </summary>
        public ApiResult() { }
        
        /// <summary>
        /// Constructor for a successful call.
        /// </summary>
        public ApiResult(T data)
        {
            // Success is set but Retryable keeps its default of false, matching Ok(data).
            Success = true;
            Data = data;
        }

        /// <summary>
        /// Creates an Ok result with the provided data.
        /// </summary>
        public static ApiResult<T> Ok(T data) => new ApiResult<T> { Success = true, Data = data , Retryable = false };

        /// <summary>
        /// Creates a failed result with error code and message.
        /// </summary>
        public static ApiResult<T> Fail(string errorCode, string errorMessage) => new ApiResult<T> { Success = false, ErrorCode = errorCode, ErrorMessage = errorMessage, Retryable = true };
        /// <summary>
        /// Same as Fail except Retryable is false. A bare new ApiResult&lt;T&gt;() is also a
        /// non-retryable failure, since Success and Retryable both default to false.
        /// </summary>
        public static ApiResult<T> FailNoRetry(string errorCode, string errorMessage) => new ApiResult<T> { Success = false, ErrorCode = errorCode, ErrorMessage = errorMessage, Retryable = false };

        /// <summary>
        /// Convenience for logs/adapters: data on success, otherwise ErrorMessage.
        /// </summary>
        public override string ToString()
        {
            // On failure this returns ErrorMessage as is, so it can be null.
            if (Success == false) 
            { 
                return this.ErrorMessage; 
            }
            // A null Data gives null, not an empty string, so callers formatting this must handle
            // null.
            return this.Data == null ? null : this.Data.ToString();
        }

        /// <summary>
        /// True if the operation succeeded.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The returned payload when Success == true; otherwise null.
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// Short, machine-readable code when Success == false (e.g. "InvalidArgument", "NotFound").
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// Human-readable explanation when Success == false.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Whether the caller should retry the operation (e.g., transient errors).
        /// </summary>
        public bool Retryable { get; set; }
    }
}
