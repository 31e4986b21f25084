/*
 * Exposes the password and agent-name policy strings from the shared ResourcesManager instance's
 * domain settings, reading them again on every property access.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels {
    public class DomainSettingsViewModel : IDomainSettingsViewModel 
    {
        /// <summary>
        /// Returns null while DomainSettings is null.
        /// </summary>
        public virtual string PasswordPolicy => ResourcesManager.Instance.DomainSettings?.PasswordPolicy;
        public virtual string AgentNamePolicy => ResourcesManager.Instance.DomainSettings?.AgentNamePolicy;
    }
}
