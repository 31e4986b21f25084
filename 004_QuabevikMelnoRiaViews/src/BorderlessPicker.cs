/*
 * A picker subclass that adds nothing to Xamarin's Picker.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views
{
	public class BorderlessPicker : Picker
	{
		public BorderlessPicker()
		{
		}
	}
}
