namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// An SSR of the airline API's SSR list: its code and the name shown for it.
    /// </summary>
    public class GoMealsSSRitem
    {
        public string ssrCode { get; set; }

        public string name { get; set; }
    }
}
