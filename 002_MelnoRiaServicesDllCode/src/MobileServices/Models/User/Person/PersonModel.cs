namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// PersonModel
    /// </summary>
    public class PersonModel
    {
    }
}
