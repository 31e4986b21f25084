using System.Globalization;
using System.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;

namespace MelnoRia.Services.DllCode.ViewAbstractions
{
    /// <summary>
    /// The library's error texts. The library keeps them with its other strings (AppResources);
    /// an app derives to look in its own error resources first.
    /// </summary>
    public class ErrorResources : IResources
    {
        /// <summary>
        /// The library's resource manager, the fallback for keys an app does not define.
        /// </summary>
        protected ResourceManager ErrorResourceManager => AppResources.ResourceManager;

        public virtual string GetString(string key)
        {
            return ErrorResourceManager.GetString(key, CultureInfo.CurrentUICulture);
        }
    }
}
