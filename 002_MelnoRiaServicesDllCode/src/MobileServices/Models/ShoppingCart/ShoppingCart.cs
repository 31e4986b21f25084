namespace MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart
{
    /// <summary>
    /// ShoppingCart
    /// </summary>
    public class ShoppingCart
    {
    }
}
