/*
 * The token handler throws this when a non-login request gets a 401 or 440 response.
 */
using System;

namespace MelnoRia.Services.DllCode.MobileServices.Handler
{
    public class TokenExpiredException : Exception
    {
    }
}
