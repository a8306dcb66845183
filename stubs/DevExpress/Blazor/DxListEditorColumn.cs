// Stand-in for DevExpress DxListEditorColumn: a column of a multi-column DxComboBox. The combo
// shows the columns' values of an item (through its EditFormat, if given) as the item's text.
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

internal sealed class ListEditorColumns
{
    public readonly List<DxListEditorColumn> Items = new();
    public Action? Changed;
}

public class DxListEditorColumn : ComponentBase, IDisposable
{
    [CascadingParameter] private ListEditorColumns? Owner { get; set; }

    [Parameter] public string? FieldName { get; set; }
    [Parameter] public string? Caption { get; set; }
    [Parameter] public string? Width { get; set; }

    protected override void OnInitialized()
    {
        Owner?.Items.Add(this);
        Owner?.Changed?.Invoke();
    }

    public void Dispose()
    {
        if (Owner != null && Owner.Items.Remove(this))
            Owner.Changed?.Invoke();
    }
}
