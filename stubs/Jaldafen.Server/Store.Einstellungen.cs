// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// The e-mail texts of the store (seed.json: "EmailTexte").
namespace Jaldafen.Server;

public partial class Store
{
    public List<EmailText> EmailTexte { get; set; } = new();
}
