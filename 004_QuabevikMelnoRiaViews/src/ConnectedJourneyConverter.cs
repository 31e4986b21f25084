/*
 * Declares an empty class with no members or behaviour.
 */
namespace Quabevik.MelnoRia.Views
{
    public class ConnectedJourneyConverter
    {
    }
}
