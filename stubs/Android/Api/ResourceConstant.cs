// Stand-in for the Android resource designer the Android build generates: no job loads an Android resource
// here, so it holds no constants.
namespace _Microsoft.Android.Resource.Designer
{
	public class ResourceConstant
	{
	}
}
