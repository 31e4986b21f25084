/*
 * Declares no members and derives from nothing; it acts only as a marker.
 */
namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface INationalityPopup
    {
    }
}
