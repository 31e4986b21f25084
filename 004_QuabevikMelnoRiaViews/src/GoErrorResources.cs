/*
 * Looks up error message strings for the current UI culture, trying an app-specific resource
 * manager before the inherited base one.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using MelnoRia.Services.DllCode;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Views;

namespace Quabevik.MelnoRia.Views
{
    public class GoErrorResources : ErrorResources, IResources
    {
        private readonly ResourceManager _manager;
        private readonly ResourceManager _baseManager;
        public GoErrorResources()
        {
            _manager = AppErrorResource.ResourceManager;
            _baseManager = ErrorResourceManager;
        }

        public override string GetString(string key)
        {
            string value;
            // The null-coalescing chain asks the base manager only when the app manager is null or
            // returns null, so an app entry overrides a base entry with the same key.
            value = _manager?.GetString(key, CultureInfo.CurrentUICulture) ?? _baseManager?.GetString(key, CultureInfo.CurrentUICulture);
            // A key found in neither manager throws KeyNotFoundException with the key in its
            // message, so callers never receive null.
            if (value == null)
            {
                throw new KeyNotFoundException(
                    $"The requested key (\"{key}\") was not found.");
            }
            return value;
        }
    }
}
