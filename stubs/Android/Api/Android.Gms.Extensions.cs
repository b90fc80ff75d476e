// Stand-in for Xamarin.GooglePlayServices.Tasks' Android.Gms.Extensions namespace: MainActivity imports it
// and uses none of it, so it holds an empty class.
namespace Android.Gms.Extensions
{
	public static class TasksExtensions
	{
	}
}
