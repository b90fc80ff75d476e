/*
 * Extends the MAUI WebView with three bindable command slots and two entry points:
 * ReceviedMessages passes a string from the page to the bound ActionFromWebCommand, and Execute
 * evaluates a script string in the page. Script failures are logged through SystemResources rather
 * than thrown, so callers can await Execute without their own try block.
 */
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Resources.Controls
{
    public class CustomSportWebView : WebView
    {
        /// <summary>
        /// Bindable so a view model can supply the command through a one-way binding; it defaults
        /// to null, like the other two command properties.
        /// </summary>
        public static readonly BindableProperty NavigatedCommandProperty =
            BindableProperty.Create(nameof(NavigatedCommand), typeof(Command), typeof(CustomSportWebView), null, BindingMode.OneWay);

        public Command NavigatedCommand
        {
            get { return (Command)GetValue(NavigatedCommandProperty); }
            set { SetValue(NavigatedCommandProperty, value); }
        }

        public static readonly BindableProperty EvaluateJavaScriptFinishedCommandProperty =
            BindableProperty.Create(
                nameof(EvaluateJavaScriptFinishedCommand),
                typeof(Command),
                typeof(CustomSportWebView),
                null,
                BindingMode.OneWay);

        public Command EvaluateJavaScriptFinishedCommand
        {
            get { return (Command)GetValue(EvaluateJavaScriptFinishedCommandProperty); }
            set { SetValue(EvaluateJavaScriptFinishedCommandProperty, value); }
        }

        public static readonly BindableProperty ActionFromWebCommandProperty =
            BindableProperty.Create(
                nameof(ActionFromWebCommand),
                typeof(Command),
                typeof(CustomSportWebView),
                null,
                BindingMode.OneWay);

        public Command ActionFromWebCommand
        {
            get { return (Command)GetValue(ActionFromWebCommandProperty); }
            set { SetValue(ActionFromWebCommandProperty, value); }
        }

        public CustomSportWebView() : base()
        {
        }

        /// <summary>
        /// The null-conditional call makes this a no-op when no command is bound, so a message that
        /// arrives before binding is dropped.
        /// </summary>
        public void ReceviedMessages(string message)
        {
            ActionFromWebCommand?.Execute(message);
        }

        /// <summary>
        /// Null or empty input skips evaluation entirely, and the returned task then completes
        /// without touching the page.
        /// </summary>
        public async Task Execute(string post)
        {
            try
            {
                
                if (!string.IsNullOrEmpty(post))
                {
                    await EvaluateJavaScriptAsync(post);
                }
            }
            catch (Exception ex)
            {
                // Any exception from evaluation is caught and logged here, so the task returned by
                // Execute does not fault.
                SystemResources.LogError(ex);
            }
        }
    }
}
