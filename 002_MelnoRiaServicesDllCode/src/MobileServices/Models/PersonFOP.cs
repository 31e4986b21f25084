namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// PersonFOP
    /// </summary>
    public class PersonFOP
    {
    }
}
