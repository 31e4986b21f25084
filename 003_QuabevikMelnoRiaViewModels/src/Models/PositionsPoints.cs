/*
 * Mutable holder for an XP/YP position plus a width, all doubles.
 */
namespace Quabevik.MelnoRia.ViewModels.Models
{
    public class PositionsPoints
    {
        public double XP { get; set; }
        public double YP { get; set; }
        public double Width { get; set; }
    }
}
