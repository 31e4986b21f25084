using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// Outcome of a service call: whether it succeeded, what it returned and, on failure, the
    /// error it carried.
    /// </summary>
    public class Result
    {
        public bool DidSucceed { get; set; }

        public bool IsNetworkProblem { get; set; }

        public object ResponseObject { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public string OriginalMessage { get; set; }

        public string ErrorType { get; set; }

        public string Severity { get; set; }

        /// <summary>
        /// The exception the reservation system reported with the error, if any.
        /// </summary>
        public ResultException Exception { get; set; }

        /// <summary>
        /// Further errors that came with an otherwise successful answer; null when there were none.
        /// </summary>
        public List<Result> Errors { get; set; }

        public Result ToResult()
        {
            return new Result
            {
                DidSucceed = DidSucceed,
                IsNetworkProblem = IsNetworkProblem,
                ResponseObject = ResponseObject,
                ErrorCode = ErrorCode,
                ErrorMessage = ErrorMessage,
                OriginalMessage = OriginalMessage,
                ErrorType = ErrorType,
                Severity = Severity,
                Exception = Exception,
                Errors = Errors
            };
        }

        /// <summary>
        /// The same outcome as a result of another response type; a response object of that type
        /// is kept.
        /// </summary>
        public Result<T> ToObject<T>()
        {
            return new Result<T>
            {
                DidSucceed = DidSucceed,
                IsNetworkProblem = IsNetworkProblem,
                ResponseObject = ResponseObject is T value ? value : default(T),
                ErrorCode = ErrorCode,
                ErrorMessage = ErrorMessage,
                OriginalMessage = OriginalMessage,
                ErrorType = ErrorType,
                Severity = Severity,
                Exception = Exception,
                Errors = Errors
            };
        }
    }

    /// <summary>
    /// A result whose response object has a known type.
    /// </summary>
    public class Result<T> : Result
    {
        public new T ResponseObject
        {
            get { return base.ResponseObject is T value ? value : default(T); }
            set { base.ResponseObject = value; }
        }
    }

    /// <summary>
    /// An exception the reservation system reports with an error: its kind and text.
    /// </summary>
    public class ResultException
    {
        public GeneralExceptionType Type { get; set; }

        public string Message { get; set; }
    }
}
