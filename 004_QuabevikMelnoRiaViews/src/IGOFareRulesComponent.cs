/*
 * An empty marker interface: it adds no members and no base types.
 */
namespace Quabevik.MelnoRia.Views
{
    public interface IGOFareRulesComponent
    {
    }
}
