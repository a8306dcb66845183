// Stand-in for DevExpress DxChartBarSeries and DxChartLegend: they render nothing themselves;
// the enclosing DxChart draws their bars and legend.
using System.Collections;
using System.Globalization;
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor;

internal interface IDxChartSeries
{
    string? Name { get; }
    /// <summary>One (argument, value) per argument of the series' items in the chart's data.</summary>
    List<(string Argument, double Value)> Points(IEnumerable? data);
}

public class DxChartBarSeries<T, TArgument, TValue> : ComponentBase, IDxChartSeries, IDisposable
{
    [CascadingParameter] private DxChart? Chart { get; set; }

    [Parameter] public string? Name { get; set; }
    [Parameter] public Func<T, bool>? Filter { get; set; }
    [Parameter] public Func<T, TArgument>? ArgumentField { get; set; }
    [Parameter] public Func<T, TValue>? ValueField { get; set; }
    /// <summary>Combines the values of items with the same argument (e.g. Enumerable.Sum); without it the last value counts.</summary>
    [Parameter] public Func<IEnumerable<TValue>, TValue>? SummaryMethod { get; set; }

    protected override void OnInitialized() => Chart?.Add(this);

    public void Dispose() => Chart?.Remove(this);

    List<(string Argument, double Value)> IDxChartSeries.Points(IEnumerable? data)
    {
        if (data is null || ArgumentField is null || ValueField is null)
            return new();
        return data.OfType<T>()
            .Where(item => Filter?.Invoke(item) ?? true)
            .GroupBy(item => Convert.ToString(ArgumentField(item), CultureInfo.CurrentCulture) ?? string.Empty)
            .Select(g =>
            {
                var values = g.Select(ValueField).ToList();
                var value = SummaryMethod != null ? SummaryMethod(values) : values.Last();
                return (g.Key, value is IConvertible c ? c.ToDouble(CultureInfo.InvariantCulture) : 0d);
            })
            .ToList();
    }
}

public class DxChartLegend : ComponentBase
{
    [CascadingParameter] private DxChart? Chart { get; set; }

    [Parameter] public bool Visible { get; set; } = true;
    /// <summary>Accepted; the legend always sits below the bars.</summary>
    [Parameter] public RelativePosition Position { get; set; }
    [Parameter] public HorizontalAlignment? HorizontalAlignment { get; set; }

    protected override void OnInitialized()
    {
        if (Chart == null)
            return;
        Chart.Legend = this;
        Chart.Refresh();
    }
}
