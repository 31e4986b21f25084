/*
 * Lazily created singleton that shares one ResourceManager, taken from AppResources on first read,
 * together with an optional localize service that TranslateExtension uses to choose the lookup
 * culture.
 */
using System.Resources;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Services
{
    public class ResourceCacheService
    {
        private ILocalize _localizeService;
        private ResourceManager _resourceManager;
        private static ResourceCacheService _instance;
        public static ResourceCacheService Instance => _instance ?? (_instance = new ResourceCacheService());
        public virtual ResourceManager ResourceManager
        {
            get
            {
                return _resourceManager == null ? (_resourceManager = AppResources.ResourceManager) : _resourceManager;
            }
        }
        /// <summary>
        /// Null until assigned, in which case TranslateExtension passes no culture.
        /// </summary>
        public virtual ILocalize LocalizeService { get => _localizeService; set => _localizeService = value; }
    }
}
