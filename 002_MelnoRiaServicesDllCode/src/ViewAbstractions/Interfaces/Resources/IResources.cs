namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources
{
    /// <summary>
    /// Looks up a localized string by key.
    /// </summary>
    public interface IResources
    {
        string GetString(string key);
    }
}
