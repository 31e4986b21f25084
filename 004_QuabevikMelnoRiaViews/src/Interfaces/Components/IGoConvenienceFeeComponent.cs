/*
 * An empty marker interface with no members and no base types.
 */
namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IGoConvenienceFeeComponent
    {
    }
}
