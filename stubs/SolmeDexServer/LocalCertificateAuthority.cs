// Stands in for the public certificate authorities that sign the operator's host certificates: a CA made
// at run time, once per process, that issues a certificate for each host the local backend answers for.
// Its PEM file is trusted only by the processes pointed at it (SSL_CERT_FILE); no trust store is changed.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace SolmeDexServer;

public sealed class LocalCertificateAuthority
{
    #region Fields

    private static readonly Lazy<LocalCertificateAuthority> _current = new(() => new LocalCertificateAuthority());
    private readonly X509Certificate2 _root;
    private readonly ConcurrentDictionary<string, X509Certificate2> _hostCertificates = new(StringComparer.OrdinalIgnoreCase);

    #endregion

    #region Properties

    /// <summary>
    /// One CA a process: .NET reads its root file locations once, so every server started in the same
    /// process must sign with the same CA.
    /// </summary>
    public static LocalCertificateAuthority Current => _current.Value;

    /// <summary>
    /// The CA certificate as a PEM file in the temp folder, removed when the process exits.
    /// </summary>
    public string CertificateFile { get; }

    public string CertificatePem => _root.ExportCertificatePem();

    #endregion

    private LocalCertificateAuthority()
    {
        var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var request = new CertificateRequest("CN=SolmeDexServer local CA", key, HashAlgorithmName.SHA256);
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
        _root = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));

        CertificateFile = Path.Combine(Path.GetTempPath(), $"solmedex-ca-{Environment.ProcessId}.pem");
        File.WriteAllText(CertificateFile, CertificatePem);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => File.Delete(CertificateFile);
    }

    /// <summary>
    /// Issues (once, then reuses) a server certificate for the host, signed by this CA.
    /// </summary>
    public X509Certificate2 GetCertificate(string host)
    {
        return _hostCertificates.GetOrAdd(host, name =>
        {
            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest($"CN={name}", key, HashAlgorithmName.SHA256);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName(name);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(_root, true, false));

            var serial = RandomNumberGenerator.GetBytes(16);
            serial[0] &= 0x7F;
            using var issued = request.Create(_root, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30), serial);
            return issued.CopyWithPrivateKey(key);
        });
    }
}
