// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// The gRPC service. It is split by area into JaldafenService.*.cs; an RPC that no area
// implements keeps the base's answer Unimplemented.
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService : OfosGrpcService.OfosGrpcServiceBase
{
    /// <summary>Answer of every call that needs a login when the token is unknown.</summary>
    public const string ZugriffVerweigert = "Zugriff verweigert!";

    private readonly Store _Store;
    private readonly IWebHostEnvironment _Umgebung;
    private readonly ILogger<JaldafenService> _Logger;

    public JaldafenService(Store store, IWebHostEnvironment umgebung, ILogger<JaldafenService> logger)
    {
        _Store = store;
        _Umgebung = umgebung;
        _Logger = logger;
    }

    /// <summary>The logged-in (active) user of a token, or null when the token is unknown.</summary>
    public Benutzer? UserFromToken(string token) => _Store.BenutzerZuToken(token);
}
