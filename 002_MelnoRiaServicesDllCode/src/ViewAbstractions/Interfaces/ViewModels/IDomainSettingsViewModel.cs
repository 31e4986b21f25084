/*
 * Contract exposing read-only agent-name and password policy strings.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IDomainSettingsViewModel
    {
        string AgentNamePolicy { get; }

        string PasswordPolicy { get; }
    }
}
