// Stands in for the operator's backend data: its players (sessions, balances, messages, Marketing Cloud
// contact keys), its geo-blocking rule and the files its sites serve. Loaded from SolmeDexData.json or
// built by the caller (tests add their own users).
using System.Net;
using System.Text.Json;

namespace SolmeDexServer;

public sealed class SolmeDexData
{
    #region Properties

    /// <summary>
    /// Domains answered for (a host matches its own name or any subdomain); every other host is refused.
    /// </summary>
    public List<string> Hosts { get; set; } = [];

    /// <summary>
    /// The geo rule: a caller is authorized when its address falls in one of these networks (CIDR).
    /// </summary>
    public List<string> AllowedNetworks { get; set; } = [];

    public List<SolmeDexUser> Users { get; set; } = [];

    /// <summary>
    /// Files by URL path (as "/docs/rules.pdf"), served on every known host; base64 in the JSON file.
    /// </summary>
    public Dictionary<string, byte[]> Files { get; set; } = [];

    #endregion

    #region Methods

    public static SolmeDexData Load(string path)
    {
        return JsonSerializer.Deserialize<SolmeDexData>(File.ReadAllText(path));
    }

    public bool IsKnownHost(string host)
    {
        return Hosts.Any(h => host.Equals(h, StringComparison.OrdinalIgnoreCase)
                              || host.EndsWith("." + h, StringComparison.OrdinalIgnoreCase));
    }

    public bool IsAuthorized(IPAddress address)
    {
        if (address.IsIPv4MappedToIPv6)
        {
            address = address.MapToIPv4();
        }
        return AllowedNetworks.Any(n => IPNetwork.Parse(n).Contains(address));
    }

    /// <summary>
    /// The player whose sports session (Bearer token) this is, or null for an unknown or ended session.
    /// </summary>
    public SolmeDexUser FindByUserToken(string token)
    {
        return string.IsNullOrEmpty(token) ? null : Users.FirstOrDefault(u => u.UserToken == token);
    }

    /// <summary>
    /// The player whose account session (authtoken cookie) this is, or null.
    /// </summary>
    public SolmeDexUser FindByAuthToken(string token)
    {
        return string.IsNullOrEmpty(token) ? null : Users.FirstOrDefault(u => u.AuthToken == token);
    }

    #endregion
}

public sealed class SolmeDexUser
{
    public long Id { get; set; }
    public string Username { get; set; }

    /// <summary>
    /// The sports session token (the login site's "usertoken" cookie), sent as a Bearer token;
    /// cleared by logout.
    /// </summary>
    public string UserToken { get; set; }

    /// <summary>
    /// The account session token (the login site's "authtoken" cookie).
    /// </summary>
    public string AuthToken { get; set; }

    /// <summary>
    /// In minor units (cents).
    /// </summary>
    public long Balance { get; set; }

    /// <summary>
    /// The currency id, as the app's config lists currencies.
    /// </summary>
    public int Currency { get; set; }

    public string Message { get; set; }
    public string ContactKey { get; set; }

    /// <summary>
    /// When set, the player API answers this player's session check with a body that is no JSON (an error page).
    /// </summary>
    public bool BrokenBalanceAnswer { get; set; }
}
