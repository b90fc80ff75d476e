// Stands in for Mopups' navigation (MopupService, PopupNavigation): each PopupNavigation keeps its own
// stack of the popups it opened; the app's popups go through the one MopupService.Instance.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Mopups.Pages;

namespace Mopups.Services
{
    public static class MopupService
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();
    }

    public class PopupNavigation
    {
        // This navigation's popups: the last page is the one on top.
        private readonly List<PopupPage> Stack = new List<PopupPage>();

        /// <summary>The open popups, the bottom one first.</summary>
        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (Stack)
                {
                    return Stack.ToArray();
                }
            }
        }

        /// <summary>
        /// Shows the page above everything else. It joins the app's element tree, so its styles and
        /// dynamic resources resolve as on the pages below it.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (Stack)
            {
                Stack.Add(page);
            }
            page.Parent ??= Application.Current;
            return Task.CompletedTask;
        }

        /// <summary>Closes the popup on top. Throws when no popup is open.</summary>
        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (Stack)
            {
                if (Stack.Count == 0)
                    throw new InvalidOperationException("No popup is open.");
                page = Stack[Stack.Count - 1];
                Stack.RemoveAt(Stack.Count - 1);
            }
            if (page.Parent == Application.Current)
                page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
