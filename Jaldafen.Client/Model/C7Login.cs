namespace Jaldafen.Client.Model;

/// <summary>
/// Login and password the user types into the login dialog.
/// </summary>
public class C7Login
{
    public string Login { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}
