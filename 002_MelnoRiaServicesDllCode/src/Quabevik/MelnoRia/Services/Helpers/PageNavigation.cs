
/*
 * Two-value enum, Home and None, numbered zero and one.
 */
namespace Quabevik.MelnoRia.Services.Helpers
{
    public enum PageNavigation
    {
        Home,None
    }
}
