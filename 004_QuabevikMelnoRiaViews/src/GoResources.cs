/*
 * Loads app strings from the AppResources resource set for the current UI culture.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using MelnoRia.Services.DllCode;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using AppResources = Quabevik.MelnoRia.Resources.Resx.AppResources;

namespace Quabevik.MelnoRia.Views
{
    public class GoResources : IResources
    {
        private const bool ThrowKeyNotFoundExceptions = false;

        private readonly ResourceManager _baseManager;
        private readonly ResourceManager _manager;

        public GoResources()
        {
            var typeInfo = typeof(AppResources).GetTypeInfo(); 
            // The manager is built from the AppResources type's full name and assembly, so lookups
            // read that type's embedded resources.
            _manager = new ResourceManager(typeInfo.FullName, typeInfo.Assembly);
        }

        public string GetString(string key)
        {
            // ResourceManager.GetString returns null for an unknown key, so a missing entry
            // reaches the caller as null instead of throwing.
            return _manager.GetString(key, CultureInfo.CurrentUICulture);
        }
    }
}
