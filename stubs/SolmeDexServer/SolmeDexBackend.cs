// Stands in for the operator's backend servers (geo-blocking, the sports player API, the login site's
// logout, the account API's Marketing Cloud id, file downloads) and for the network that reaches them:
// one local port (127.0.0.1 only) that is an HTTP proxy (CONNECT, with TLS ended here on certificates
// from LocalCertificateAuthority) for the hosts in its data, and refuses every other host. The app's
// addresses stay unchanged; its process is pointed here (HTTPS_PROXY + SSL_CERT_FILE, or
// UseInThisProcess). Answers come from SolmeDexData.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

namespace SolmeDexServer;

/// <summary>
/// A request the backend saw, as the caller sent it.
/// </summary>
public sealed record SolmeDexRequest(string Method, string Host, string Path, string Authorization, string Cookie, int Status);

public sealed class SolmeDexBackend : IDisposable
{
    #region Fields

    private readonly ConcurrentQueue<SolmeDexRequest> _requests = new();
    private TcpListener _listener;

    #endregion

    #region Properties

    public SolmeDexData Data { get; }

    public int Port { get; private set; }

    public Uri ProxyUri => new($"http://127.0.0.1:{Port}");

    public string CertificateFile => LocalCertificateAuthority.Current.CertificateFile;

    /// <summary>
    /// Every request answered so far, in order (the logout with its token, for example).
    /// </summary>
    public IReadOnlyList<SolmeDexRequest> Requests => _requests.ToArray();

    /// <summary>
    /// What a client process's environment needs to reach this server with the app's own addresses.
    /// </summary>
    public IReadOnlyDictionary<string, string> ClientEnvironment => new Dictionary<string, string>
    {
        ["HTTPS_PROXY"] = ProxyUri.ToString(),
        ["HTTP_PROXY"] = ProxyUri.ToString(),
        ["SSL_CERT_FILE"] = CertificateFile,
    };

    #endregion

    public SolmeDexBackend(SolmeDexData data = null)
    {
        Data = data ?? new SolmeDexData();
    }

    #region Start and stop

    public void Start(int port = 0)
    {
        _ = LocalCertificateAuthority.Current;
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _ = AcceptLoop(_listener);
    }

    public void Stop()
    {
        _listener?.Stop();
        _listener = null;
    }

    public void Dispose() => Stop();

    /// <summary>
    /// Points this process's network at the server: HttpClient's default proxy, and the CA file as the
    /// root file OpenSSL reads. Call it before the process's first HTTPS call: .NET reads the root file
    /// location once.
    /// </summary>
    public void UseInThisProcess()
    {
        HttpClient.DefaultProxy = new WebProxy(ProxyUri);
        Environment.SetEnvironmentVariable("SSL_CERT_FILE", CertificateFile);
        // The native side (OpenSSL) reads the C environment, which the line above does not change.
        setenv("SSL_CERT_FILE", CertificateFile, 1);
    }

    [DllImport("libc")]
    private static extern int setenv(string name, string value, int overwrite);

    #endregion

    #region Connections

    private async Task AcceptLoop(TcpListener listener)
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = await listener.AcceptTcpClientAsync();
            }
            catch (Exception)
            {
                // Stopped.
                return;
            }
            _ = Serve(client);
        }
    }

    /// <summary>
    /// One request a connection: a CONNECT opens a TLS tunnel to a known host and the request inside
    /// it is answered; a plain request names its host in its absolute URL or its Host header.
    /// </summary>
    private async Task Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                Stream stream = client.GetStream();
                var caller = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
                var head = await ReadHead(stream);
                if (head is null)
                {
                    return;
                }

                string host = null;
                if (head.Method == "CONNECT")
                {
                    host = head.Target.Split(':')[0];
                    if (!Data.IsKnownHost(host))
                    {
                        await Write(stream, Record(head, host, 502), "text/plain", Encoding.UTF8.GetBytes($"Unknown host {host}"));
                        return;
                    }
                    await stream.WriteAsync("HTTP/1.1 200 Connection established\r\n\r\n"u8.ToArray());
                    var tls = new SslStream(stream);
                    await tls.AuthenticateAsServerAsync(new SslServerAuthenticationOptions
                    {
                        ServerCertificate = LocalCertificateAuthority.Current.GetCertificate(host),
                    });
                    stream = tls;
                    head = await ReadHead(stream);
                    if (head is null)
                    {
                        return;
                    }
                }

                // A proxy request names its host in an absolute URL; "/path" alone is the origin form.
                if (!head.Target.StartsWith('/') && Uri.TryCreate(head.Target, UriKind.Absolute, out var absolute))
                {
                    host = absolute.Host;
                    head.Target = absolute.PathAndQuery;
                }
                host ??= head.Header("Host")?.Split(':')[0] ?? "";

                if (!Data.IsKnownHost(host))
                {
                    await Write(stream, Record(head, host, 502), "text/plain", Encoding.UTF8.GetBytes($"Unknown host {host}"));
                    return;
                }

                var (status, contentType, body) = Answer(head, caller);
                await Write(stream, Record(head, host, status), contentType, body);
            }
            catch (Exception)
            {
                // A caller that went away or failed the TLS handshake: nothing to answer.
            }
        }
    }

    private int Record(RequestHead head, string host, int status)
    {
        _requests.Enqueue(new SolmeDexRequest(head.Method, host, head.Target, head.Header("Authorization"), head.Header("Cookie"), status));
        return status;
    }

    #endregion

    #region Answers

    /// <summary>
    /// The backend's endpoints, by path (the same on every environment's host).
    /// </summary>
    private (int Status, string ContentType, byte[] Body) Answer(RequestHead head, IPAddress caller)
    {
        var path = head.Target.Split('?')[0];
        if (head.Method != "GET")
        {
            return (405, "text/plain", []);
        }

        lock (Data)
        {
            // {GeoBlocking}/{platform}
            if (path.StartsWith("/geoblocage/"))
            {
                return Json(200, new { authorized = Data.IsAuthorized(caller) });
            }

            var bearer = head.Header("Authorization") is { } auth && auth.StartsWith("Bearer ") ? auth["Bearer ".Length..] : null;

            if (path == "/sportsbook/rest/v2/players/isPlayerAuthenticated")
            {
                if (Data.FindByUserToken(bearer) is not { } user)
                {
                    return Json(401, new { authenticated = false });
                }
                // A broken player API (a gateway's error page) answers with a body that is no JSON at all.
                return user.BrokenBalanceAnswer
                    ? (200, "text/html", Encoding.UTF8.GetBytes("<html><body>Service unavailable</body></html>"))
                    : Json(200, new { id = user.Id, username = user.Username, balance = user.Balance, currency = user.Currency });
            }

            if (path == "/sportsbook/rest/v2/players/current/message")
            {
                return Data.FindByUserToken(bearer) is { } user
                    ? Json(200, new { message = user.Message })
                    : Json(401, new { authenticated = false });
            }

            // {Login} (with or without biometrics) with a Bearer token ends that session.
            if ((path == "/sport" || path == "/new/sport") && bearer is not null)
            {
                if (Data.FindByUserToken(bearer) is not { } user)
                {
                    return Json(401, new { authenticated = false });
                }
                user.UserToken = null;
                return Json(200, new { loggedOut = true });
            }

            if (path == "/account/client/78/preference/alerting/id")
            {
                return Data.FindByAuthToken(Cookie(head.Header("Cookie"), "authtoken")) is { } user
                    ? Json(200, new { contactKey = user.ContactKey })
                    : Json(401, new { authenticated = false });
            }

            if (Data.Files.TryGetValue(path, out var file))
            {
                return (200, path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? "application/pdf" : "application/octet-stream", file);
            }
        }

        return (404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
    }

    private static (int, string, byte[]) Json(int status, object value)
    {
        return (status, "application/json", JsonSerializer.SerializeToUtf8Bytes(value));
    }

    private static string Cookie(string header, string name)
    {
        return header?.Split(';')
            .Select(c => c.Trim().Split('=', 2))
            .FirstOrDefault(c => c.Length == 2 && c[0] == name)?[1];
    }

    #endregion

    #region HTTP/1.1

    private sealed class RequestHead
    {
        public string Method;
        public string Target;
        public Dictionary<string, string> Headers = new(StringComparer.OrdinalIgnoreCase);

        public string Header(string name) => Headers.GetValueOrDefault(name);
    }

    /// <summary>
    /// Reads a request line and its headers (the backend's requests carry no body); null when the
    /// caller closes first.
    /// </summary>
    private static async Task<RequestHead> ReadHead(Stream stream)
    {
        var bytes = new List<byte>();
        var buffer = new byte[1];
        while (bytes.Count < 65536)
        {
            if (await stream.ReadAsync(buffer) == 0)
            {
                return null;
            }
            bytes.Add(buffer[0]);
            if (bytes.Count >= 4 && bytes[^1] == '\n' && bytes[^2] == '\r' && bytes[^3] == '\n' && bytes[^4] == '\r')
            {
                break;
            }
        }

        var lines = Encoding.ASCII.GetString(bytes.ToArray()).Split("\r\n");
        var start = lines[0].Split(' ');
        if (start.Length < 3)
        {
            return null;
        }
        var head = new RequestHead { Method = start[0], Target = start[1] };
        foreach (var line in lines.Skip(1).Where(l => l.Contains(':')))
        {
            var colon = line.IndexOf(':');
            head.Headers[line[..colon].Trim()] = line[(colon + 1)..].Trim();
        }
        return head;
    }

    private static async Task Write(Stream stream, int status, string contentType, byte[] body)
    {
        var reason = status switch { 200 => "OK", 401 => "Unauthorized", 404 => "Not Found", 405 => "Method Not Allowed", _ => "Bad Gateway" };
        var head = $"HTTP/1.1 {status} {reason}\r\nContent-Type: {contentType}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n";
        await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
        await stream.WriteAsync(body);
        await stream.FlushAsync();
    }

    #endregion
}
