/*
 * Contract exposing events raised when the on-screen keyboard shows or hides.
 */
namespace Sportsbook.Native.Resources.DependencyServices
{
    public interface IKeyboardService
    {
        event EventHandler OnKeyboardShow;
        event EventHandler OnKeyboardHide;
    }
}
