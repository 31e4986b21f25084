namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Base of the view models' data models.
    /// </summary>
    public class BaseModel
    {
    }
}
