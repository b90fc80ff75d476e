// Stands in for Maui.Biometric: the phone's fingerprint sensor. Its answer is set by a caller (the
// host or a test) and each request the app makes is recorded.
using System.Collections.Generic;
using System.Threading.Tasks;
using Maui.Biometric.Abstractions;
using Microsoft.Maui.Hosting;

namespace Maui.Biometric
{
    public class BiometricAuthentication
    {
        public static BiometricAuthentication Current { get; } = new BiometricAuthentication();

        /// <summary>What the sensor answers to the next requests: by default the user's finger is recognised.</summary>
        public AuthenticationResultStatus Answer { get; set; } = AuthenticationResultStatus.Succeeded;

        /// <summary>Every request the app made, oldest first.</summary>
        public List<AuthenticationRequest> Requests { get; } = new List<AuthenticationRequest>();

        public Task<AuthenticationResult> AuthenticateAsync(AuthenticationRequest request)
        {
            lock (Requests)
            {
                Requests.Add(request);
            }
            return Task.FromResult(new AuthenticationResult(Answer));
        }
    }

    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseBiometricAuthentication(this MauiAppBuilder builder) => builder;
    }
}

namespace Maui.Biometric.Abstractions
{
    public enum AuthenticationResultStatus
    {
        Succeeded,
        Failed,
        Canceled,
        // No fingerprint or face is enrolled on the phone.
        NotSetup,
        // The phone has no biometric sensor.
        NoAvailable
    }

    /// <summary>The prompt shown to the user: its title and the reason asked for.</summary>
    public class AuthenticationRequest
    {
        public AuthenticationRequest(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }

        public string Reason { get; }
    }

    public class AuthenticationResult
    {
        public AuthenticationResult(AuthenticationResultStatus status) => Status = status;

        public AuthenticationResultStatus Status { get; }

        public bool Authenticated => Status == AuthenticationResultStatus.Succeeded;
    }
}
