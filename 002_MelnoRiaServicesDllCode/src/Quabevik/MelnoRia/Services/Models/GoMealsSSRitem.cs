namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A meal SSR the airline API offers.
    /// </summary>
    public class GoMealsSSRitem
    {
    }
}
