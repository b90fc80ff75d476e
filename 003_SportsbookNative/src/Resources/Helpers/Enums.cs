namespace Sportsbook.Native.Resources.Helpers;

public enum BiometricsEventsEnum
{
    None,
    ProcessBiometricAuthentication,
    LoginSuccess,
    EnableBiometrics,
    BiometricsEnabled,
    ResetAuthentication,

    // Used to indicate that the user clicked on the biometric toggle button and performed an authentication action.
    UserClickedBiometricToggle
}

public enum PostMessageEnum
{
    None,
    Language,
    Theme,
    Action,
    Token,
    NavigationBack,
    OpenPage
}

/// <summary>
/// Numbering starts at 1, so default(RenvavexEventType) is 0 and matches no named member.
/// </summary>
public enum RenvavexEventType
{
    PokerUserIsNotAuth = 1,
    PokerUserLaunchGame = 2,
    PokerUserHasNoFunds = 3
}

public enum RenvavexResponseTypesEnum
{
    None,
    Adjust,
    Biometrics
}
