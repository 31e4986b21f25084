/*
 * Declares one synchronous method that returns an IP address as a string.
 */
using System;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IIPAddressManager
    {
        String GetIPAddress();
    }
}
