// Stand-in for DevExpress.Blazor.Reporting.Models ToolbarModel / ToolbarItem: the toolbar of
// DxReportViewer, which the page extends in OnCustomizeToolbar (only the members Jaldafen uses).
namespace DevExpress.Blazor.Reporting.Models;

public class ToolbarModel
{
    /// <summary>The items the viewer shows as toolbar buttons, in this order (those with Visible).</summary>
    public List<ToolbarItem> AllItems { get; } = new();
}

public class ToolbarItem
{
    public string? Name { get; set; }
    public string? Text { get; set; }
    /// <summary>Used as the button's tooltip.</summary>
    public string? AdaptiveText { get; set; }
    /// <summary>Accepted; the toolbar wraps instead of collapsing items.</summary>
    public int AdaptivePriority { get; set; }
    public string? IconCssClass { get; set; }
    public bool Visible { get; set; } = true;
    public Func<ToolbarItemClickEventArgs, Task>? Click { get; set; }
}

public class ToolbarItemClickEventArgs { }
