namespace MelnoRia.Services.DllCode.MobileAbstractions.Interfaces
{
    /// <summary>
    /// A page told by its navigation page when it has been popped, so it can release what it holds.
    /// </summary>
    public interface IPageLifeCycle
    {
        void OnPopped();
    }
}
