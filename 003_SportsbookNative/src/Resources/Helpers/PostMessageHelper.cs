/*
 * Builds JavaScript snippets to run in a web view, each paired with a PostMessageEnum kind that
 * tells the caller what the script does. Most snippets send window.postMessage with an action name
 * and optional payload; the language and refresh variants navigate or reload the page.
 * Caller-supplied strings go through EscapeJs before being placed inside single-quoted JS
 * literals.
 */
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;

namespace Sportsbook.Native.Resources.Helpers
{
    public static class PostMessageHelper
    {
        public static (PostMessageEnum post, string message) GetLangPostMessage(string url)
        {
            // Builds window.location.replace('/home?lang=en') when url is "/home" and the language
            // is "en".
            var executeString = $"window.location.replace('{EscapeJs(url)}?lang={EscapeJs(Settings.CurrentLanguage)}');";
            return (PostMessageEnum.Language, executeString);
        }
        public static (PostMessageEnum post, string message) GetThemePostMessage()
        {
            // The placeholder is filled with Replace rather than string.Format, because the braces
            // of the JS object literal would break format parsing.
            var executeString = "window.postMessage({action: 'themeChange', payload: {theme: '{0}'}});";
            // The theme name comes from the AppTheme enum and is lower-cased, so Dark becomes
            // 'dark'.
            executeString = executeString.Replace("{0}", ((AppTheme)Settings.SelectedTheme).ToString()?.ToLower());
            return (PostMessageEnum.Theme, executeString);
        }

        public static (PostMessageEnum post, string message) GetActionPostMessage(PostMessageTypeEnum postMessageType)
        {
            var executeString = "window.postMessage({ action: '{0}' });";
            // Enum names are identifiers, so they are inserted without escaping.
            executeString = executeString.Replace("{0}", postMessageType.ToString());
            return (PostMessageEnum.Action, executeString);

        }

        public static (PostMessageEnum post, string message) GetTokenPostMessage(string value)
        {
            var executeString = "window.postMessage({action: 'login', payload: {token: '{0}'}})";
            executeString = executeString.Replace("{0}", EscapeJs(value));
            return (PostMessageEnum.Token, executeString);
        }
        public static (PostMessageEnum post, string message) GetNavigationBackPostMessage()
        {
            var executeString = "window.postMessage({action: 'navigateBack'})";
            return (PostMessageEnum.NavigationBack, executeString);
        }

        public static (PostMessageEnum post, string message) GetOpenPagePostMessage(string page, bool isRoute)
        {
            var executeString = "";
            if (isRoute)
            {
                // The payload key is route or uri depending on isRoute; the value is escaped the
                // same way in both cases.
                executeString = "window.postMessage({action: 'openPage',payload: {route: '{0}'}})";
            }
            else
            {
                executeString = "window.postMessage({action: 'openPage',payload: {uri: '{0}'}})";
            }

            executeString = executeString.Replace("{0}", EscapeJs(page));
            return (PostMessageEnum.OpenPage, executeString);

        }

        public static (PostMessageEnum post, string message) GetRefreshPostMessage(string url)
        {
            var executeString = "window.location.reload();";
            // Tagged as Language, the same kind GetLangPostMessage returns.
            return (PostMessageEnum.Language, executeString);
        }

        /// <summary>
        /// Escapes backslashes first so the backslashes added before quotes are not doubled: it's
        /// becomes it\'s. Null stays null; interpolation then inserts nothing and Replace treats
        /// null as an empty replacement.
        /// </summary>
        private static string EscapeJs(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
