/*
 * Picker subclass that adds no members or behavior to Picker.
 */
using Microsoft.Maui.Controls;
namespace Sportsbook.Native.Resources.Controls;

public class CustomClearPicker : Picker
{
	public CustomClearPicker()
	{
	}
}
