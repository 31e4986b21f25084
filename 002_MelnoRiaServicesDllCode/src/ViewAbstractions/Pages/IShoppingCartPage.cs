namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The shopping cart page.
    /// </summary>
    public interface IShoppingCartPage
    {
    }
}
