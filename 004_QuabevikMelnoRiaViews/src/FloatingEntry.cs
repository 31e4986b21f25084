/*
 * An entry subclass that adds nothing to Xamarin's Entry.
 */
using Xamarin.Forms;
namespace Quabevik.MelnoRia.Views
{
	public class FloatingEntry : Entry
	{
		public FloatingEntry()
		{
		}
	}
}
