namespace Sportsbook.Native.Resources.Controls
{
    /// <summary>
    /// Stacks menu rows with no gap, so the rows read as one rounded group; each
    /// CustomMenuArrowItem works out its own corners from its visible siblings.
    /// </summary>
    public class CustomMenuItemsContainer : StackLayout
    {
        public CustomMenuItemsContainer()
        {
            Spacing = 0;
        }
    }
}
