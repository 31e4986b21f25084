namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// The application's binding context: the observable state that BaseViewModel gives every screen.
    /// </summary>
    public class AppViewModel : BaseViewModel
    {
    }
}
