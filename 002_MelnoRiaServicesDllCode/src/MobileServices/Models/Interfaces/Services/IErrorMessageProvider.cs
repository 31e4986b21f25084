/*
 * Keeps error models keyed by string, with SetMessage storing one and GetError resolving one for a
 * Result.
 */
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IErrorMessageProvider
    {
        IDictionary<string, ErrorModel> Errors { get; }

        ErrorModel GetError(Result key);

        void SetMessage(string key, ErrorModel model);
    }
}
