using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Helpers
{
    /// <summary>
    /// Margins and font sizes for screens built in code.
    /// </summary>
    public class GoLayoutManager
    {
        public virtual Thickness GetMargin(double left, double top, double right, double bottom)
        {
            return new Thickness(left, top, right, bottom);
        }

        public virtual double GetFontSize(double size)
        {
            return size;
        }
    }
}
