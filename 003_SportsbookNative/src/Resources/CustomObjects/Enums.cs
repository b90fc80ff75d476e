namespace Sportsbook.Native.Resources.CustomObjects
{
    /// <summary>
    /// Defines the buttons that will appear on the dialog.
    /// Use this enum to customize the available actions for the user.
    /// </summary>
    public enum ButtonsEnum
    {
        /// <summary>
        /// Displays buttons labeled "Yes" and "No" for binary confirmation dialogs.
        /// </summary>
        YesNo,

        /// <summary>
        /// Displays a single "Close" button for dismissing the dialog.
        /// </summary>
        Close,

        /// <summary>
        /// Displays no buttons.
        /// </summary>
        None,

        /// <summary>
        /// Added after None, so existing numeric values of the earlier members stay unchanged.
        /// </summary>
        VerticalYesNo,
    }

    /// <summary>
    /// Defines the alert types.
    /// </summary>
    public enum AlertTypeEnum
    {
        NoClose,
        Normal,
        Success,
        Error,
        Confirmation,
    }

    /// <summary>
    /// Represents the position of a custom item within a layout.
    /// </summary>
    public enum CustomItemPositionEnum
    {
        /// <summary>Represents the first custom item in the layout.</summary>
        First,

        /// <summary>Represents a middle custom item in the layout.</summary>
        Middle,

        /// <summary>Represents the last custom item in the layout.</summary>
        Last,

        /// <summary>Represents the only item in the layout.</summary>
        Single
    }

    /// <summary>
    /// Represents the format type of a date.
    /// </summary>
    public enum FormatedDateType
    {
        /// <summary>Direction: Day, Month, Year.</summary>
        dd_MMMM_yyyy,

        /// <summary>Direction: Month, Day, Year.</summary>
        MMMM_dd_yyyy,

        /// <summary>Direction: Day, Month, Year.</summary>
        dd_MMM_yyyy,

        /// <summary>Direction: Month, Day, Year.</summary>
        MMM_dd_yyyy
    }

    /// <summary>
    /// Selects how the saved PDF is opened; passed to IPdfService.SaveAndView as its context.
    /// </summary>
    public enum PdfOpenOption
    {
        IpApp,
        ChooseApp,
    }

    /// <summary>
    /// Represents the type of message posted.
    /// </summary>
    public enum PostMessageTypeEnum
    {
        loggedin,
        login,
        logout,
        themeChange,
        navigateBack,
        changeLang,
    }

    /// <summary>
    /// Represents the different environments for the application.
    /// </summary>
    public enum EnvironmentType
    {
        None,
        Production,
        Development
    }

    public enum AuthorizationFromEnum
    {
        Normal,
        SportSignIn,
        Home,
        Sport,
        Live,
        MyBets,
    }
    
    /// <summary>
    /// Values are explicit so each number stays fixed; add new kinds with new numbers and do not
    /// renumber existing ones.
    /// </summary>
    public enum SportsWebTypesEnum
    {
        /// <summary>
        /// Zero is the default value of this enum, so an unset or unmatched kind reads as Unknown.
        /// </summary>
        Unknown = 0,
        Login = 1,
        LocationChange = 2,
        DidNavigate = 3,
        BetPlaced = 4,
        OnEventsLoad = 5,
        BalanceChange = 6,
        CashedOut = 7,
        NavBarCount = 8,
        OpenChat = 9,
        UserUnauthorized = 10,
        ShareLink = 11,
        AcceptCookieResponse = 12,
        RedirectUrl = 13,
        OpenDeposit = 14,
        InternetConnection = 15,
        Refresh = 16,
        ScrollY = 17,
        BlankUrlAction = 18,
        DocumentLoaded = 19,
        PopupStatus = 20,
        JavascriptAction = 21,
        RenvavexRegisterFinish = 22,
    }
}
