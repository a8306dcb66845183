// Stand-in for DevExpress DxGridDataColumn, DxGridCommandColumn and DxGridSummaryItem: they render
// nothing themselves; they register with the enclosing DxGrid, which draws them.
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

public abstract class DxGridColumn : ComponentBase, IDisposable
{
    [CascadingParameter] private DxGrid? Grid { get; set; }

    [Parameter] public string? Width { get; set; }
    [Parameter] public bool Visible { get; set; } = true;

    protected override void OnInitialized() => Grid?.Add(this);

    public void Dispose() => Grid?.Remove(this);
}

public class DxGridDataColumn : DxGridColumn
{
    /// <summary>A property name or path such as "Status.Bezeichnung".</summary>
    [Parameter] public string? FieldName { get; set; }
    [Parameter] public string? Caption { get; set; }
    /// <summary>"n2", "d", "dd.MM.yyyy" or "{0:...}".</summary>
    [Parameter] public string? DisplayFormat { get; set; }
    [Parameter] public int SortIndex { get; set; } = -1;
    [Parameter] public GridColumnSortOrder SortOrder { get; set; }
    [Parameter] public GridTextAlignment? TextAlignment { get; set; }
    /// <summary>Accepted; the grid has no export.</summary>
    [Parameter] public bool ExportEnabled { get; set; } = true;
    [Parameter] public RenderFragment<GridDataColumnCellDisplayTemplateContext>? CellDisplayTemplate { get; set; }
    [Parameter] public RenderFragment<GridDataColumnFilterRowCellTemplateContext>? FilterRowCellTemplate { get; set; }
}

/// <summary>Shows "Neu" in its header and "Bearbeiten" / "Löschen" in each row.</summary>
public class DxGridCommandColumn : DxGridColumn
{
    [Parameter] public bool NewButtonVisible { get; set; } = true;
    [Parameter] public bool DeleteButtonVisible { get; set; } = true;
}

public class DxGridSummaryItem : ComponentBase, IDisposable
{
    [CascadingParameter] private DxGrid? Grid { get; set; }

    [Parameter] public GridSummaryItemType SummaryType { get; set; }
    /// <summary>The summed field; the value shows under the first visible column of that field.</summary>
    [Parameter] public string? FieldName { get; set; }
    [Parameter] public string? ValueDisplayFormat { get; set; }

    protected override void OnInitialized() => Grid?.Add(this);

    public void Dispose() => Grid?.Remove(this);
}
