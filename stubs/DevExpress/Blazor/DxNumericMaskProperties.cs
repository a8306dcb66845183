// Stand-in for DevExpress DxNumericMaskProperties: gives the enclosing DxSpinEdit the culture it
// formats and parses numbers with. Renders nothing.
using System.Globalization;
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

internal interface INumericMaskHost
{
    CultureInfo? Culture { get; set; }
    void Refresh();
}

public class DxNumericMaskProperties : ComponentBase
{
    [CascadingParameter] private INumericMaskHost? Host { get; set; }

    [Parameter] public CultureInfo? Culture { get; set; }

    protected override void OnParametersSet()
    {
        if (Host != null && !Equals(Host.Culture, Culture))
        {
            Host.Culture = Culture;
            Host.Refresh();
        }
    }
}
