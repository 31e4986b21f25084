/*
 * A date picker subclass with no members beyond Xamarin's DatePicker.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views
{
	public class BorderlessDatePicker : DatePicker
	{
		public BorderlessDatePicker()
		{
		}
	}
}
