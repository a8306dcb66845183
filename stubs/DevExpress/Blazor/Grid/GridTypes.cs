// Stand-in for the DevExpress DxGrid interface, event arguments and template contexts that the
// Jaldafen pages use (only the members they use).
namespace DevExpress.Blazor;

public interface IGrid
{
    /// <summary>Recomputes the total summary row (it is computed from the rows on every render).</summary>
    void RefreshSummary();
    /// <summary>Visible index of the first row on the current page.</summary>
    int GetStartRowVisibleIndex();
    /// <summary>Moves to the page that shows the row with this visible index.</summary>
    void MakeRowVisible(int visibleIndex);
}

public class GridEditModelSavingEventArgs
{
    public GridEditModelSavingEventArgs(object editModel, object? dataItem, bool isNew)
    {
        EditModel = editModel;
        DataItem = dataItem;
        IsNew = isNew;
    }

    /// <summary>The edited copy of the row, or the new item.</summary>
    public object EditModel { get; }
    /// <summary>The original row; null for a new item.</summary>
    public object? DataItem { get; }
    public bool IsNew { get; }
    /// <summary>Set to keep the edit form open.</summary>
    public bool Cancel { get; set; }
}

public class GridDataItemDeletingEventArgs
{
    public GridDataItemDeletingEventArgs(object dataItem) => DataItem = dataItem;

    public object DataItem { get; }
    public bool Cancel { get; set; }
}

public class GridCustomizeElementEventArgs
{
    public GridCustomizeElementEventArgs(GridElementType elementType) => ElementType = elementType;

    public GridElementType ElementType { get; }
}

public class GridCustomizeCellDisplayTextEventArgs
{
    public GridCustomizeCellDisplayTextEventArgs(string? fieldName, object? value, string displayText)
    {
        FieldName = fieldName;
        Value = value;
        DisplayText = displayText;
    }

    public string? FieldName { get; }
    public object? Value { get; }
    public string DisplayText { get; set; }
}

public class GridCustomizeSummaryDisplayTextEventArgs
{
    public GridCustomizeSummaryDisplayTextEventArgs(DxGridSummaryItem item, object? value, string displayText)
    {
        Item = item;
        Value = value;
        DisplayText = displayText;
    }

    public DxGridSummaryItem Item { get; }
    public object? Value { get; }
    public string DisplayText { get; set; }
}

public class GridEditFormTemplateContext
{
    public GridEditFormTemplateContext(object editModel) => EditModel = editModel;

    public object EditModel { get; }
}

public class GridDataColumnCellDisplayTemplateContext
{
    public GridDataColumnCellDisplayTemplateContext(object? value) => Value = value;

    /// <summary>The value of the column's field in this row.</summary>
    public object? Value { get; }
}

public class GridDataColumnFilterRowCellTemplateContext
{
    readonly Func<object?> _get;
    readonly Action<object?> _set;

    public GridDataColumnFilterRowCellTemplateContext(Func<object?> get, Action<object?> set)
    {
        _get = get;
        _set = set;
    }

    /// <summary>The column's filter: a string filters rows whose text contains it (ignoring case),
    /// any other value rows whose value equals it; null or "" clears it.</summary>
    public object? FilterRowValue
    {
        get => _get();
        set => _set(value);
    }
}
