// Stand-in for DevExpress: the parameters the DevExpress Blazor editors share (Enabled, ReadOnly,
// CssClass, InputId, unmatched attributes such as tabindex) and the EditForm notification.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;

namespace DevExpress.Blazor;

public abstract class DxEditorBase : ComponentBase
{
    [CascadingParameter] protected EditContext? EditContext { get; set; }

    [Parameter] public bool Enabled { get; set; } = true;
    [Parameter] public bool ReadOnly { get; set; }
    [Parameter] public string? CssClass { get; set; }
    [Parameter] public string? InputId { get; set; }
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object>? AdditionalAttributes { get; set; }

    protected ElementReference Input;

    /// <summary>Puts the focus into the editor's input; does nothing before it is rendered.</summary>
    public ValueTask FocusAsync() => Input.Context is null ? ValueTask.CompletedTask : Input.FocusAsync();

    protected void Notify<T>(Expression<Func<T>>? field) => DxUtil.Notify(EditContext, field);

    protected Dictionary<string, object> InputAttributes(string cssClass) => DxUtil.Attrs(AdditionalAttributes, $"{cssClass} {CssClass}");
}
