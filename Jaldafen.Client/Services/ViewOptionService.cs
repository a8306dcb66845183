/*
 * Tracks whether the navigation bar is shown. Toggle flips the flag and calls OnChanged if one is
 * set; NavBarClass returns "d-none" while hidden, and MenuVisible exposes the flag.
 */
namespace Jaldafen.Client.Services;

public class ViewOptionService
{
    /// <summary>
    /// Only one handler is kept: assigning replaces any earlier one.
    /// </summary>
    public Action OnChanged { get; set; }
    private bool _navBarVisible = true;
    public void Toggle()
    {
        this._navBarVisible = !this._navBarVisible;
        if (this.OnChanged != null)
        {
            this.OnChanged();
        }
    }
    public string NavBarClass
    {
        get
        {
            if (this._navBarVisible) return string.Empty;
            return "d-none";
        }
    }
    public bool MenuVisible
    {
        get
        {
            return this._navBarVisible;
        }
    }

}
