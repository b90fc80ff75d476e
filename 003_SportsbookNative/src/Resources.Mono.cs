/*
 * Empty subclass exposing the Android resource constants under this app's namespace.
 */
namespace Sportsbook.Native
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant
	{
	}
}
