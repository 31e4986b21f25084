namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The boarding pass page.
    /// </summary>
    public interface IBoardingPassPage
    {
    }
}
