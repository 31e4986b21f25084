namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A person's name (title, first, middle, last) as the reservation system's name model.
    /// </summary>
    public class Name : DotRezApi.Models.Name
    {
    }
}
