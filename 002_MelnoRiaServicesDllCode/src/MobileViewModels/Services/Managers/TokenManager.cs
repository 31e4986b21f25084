/*
 * Keeps the current session token and runs token creation so that concurrent callers share one
 * request. CreateNewToken clears the token, forces a new shared HTTP client and runs
 * TokenService.Create; every assignment to Token broadcasts "Session_Updated" on the SYSTEM topic,
 * and a failed creation broadcasts "Session_Creation_Failed".
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using System;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class TokenManager
    {
        private TokenModel _token;
        private Task<Result> TokenCreationTask;

        private static TokenManager _instance;

        public static TokenManager Instance => _instance ?? (_instance = new TokenManager());

        public TokenManager()
        {
            Token = new TokenModel();
        }

        public virtual async Task<Result> CreateNewToken()
        {
            // The start-up token request and the first resource request ask at once, from two threads.
            lock (this)
            if (TokenCreationTask == null || TokenCreationTask.IsCompleted || TokenCreationTask.IsCanceled)
            {
                // With the token cleared first, the handler reports success only if Token is set
                // again while Create runs; SetToken is the public way to set it.
                Token = null;
                SharedHTTPClient.Instance.ForceNewHttpClient();
                TokenCreationTask = tokenCreationTaskHandler();
            }
            // Callers that arrive while a task is still running get that same task and await its
            // result instead of starting another request.
            return await TokenCreationTask;
        }

        private async Task<Result> tokenCreationTaskHandler()
        {
            var result = await MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.TokenService.Instance.Create();
            if (result.DidSucceed && Token != null)
            {
                return new Result
                {
                    DidSucceed = true
                };
            }
            else
            {
                MessagingCenterWrapper.SendOnMainThread(new Message("Session_Creation_Failed"), Constants.Topics.SYSTEM);
                return new Result
                {
                    DidSucceed = false
                };
            }
        }

        public TokenModel Token
        {
            get => _token;
            private set
            {
                _token = value;
                MessagingCenterWrapper.SendOnMainThread(new Message("Session_Updated"), Constants.Topics.SYSTEM);
            }
        }

        /// <summary>
        /// Rejects null, so outside code can set a token but cannot clear it; only CreateNewToken
        /// clears it.
        /// </summary>
        public virtual void SetToken(TokenModel token)
        {
            if (token == null)
            {
                throw new ArgumentNullException();
            }

            Token = token;
        }
    }
}
