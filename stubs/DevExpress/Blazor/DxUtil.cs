// Stand-in for DevExpress: helpers shared by the stand-in components (field access by name,
// formatting, attribute merging, EditContext notification, the small built-in stylesheet).
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Components.Forms;

namespace DevExpress.Blazor;

internal static class DxUtil
{
    /// <summary>Value of a property path such as "Status.Bezeichnung"; an empty path gives the item.</summary>
    public static object? GetField(object? item, string? path)
    {
        if (string.IsNullOrEmpty(path))
            return item;
        foreach (var name in path.Split('.'))
        {
            if (item is null)
                return null;
            var prop = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
            item = prop?.GetValue(item);
        }
        return item;
    }

    /// <summary>Formats with "n2", "d", "dd.MM.yyyy" or a composite "{0:n2}" format.</summary>
    public static string Format(object? value, string? format, IFormatProvider? culture = null)
    {
        if (value is null)
            return string.Empty;
        if (string.IsNullOrEmpty(format))
            return Convert.ToString(value, culture ?? CultureInfo.CurrentCulture) ?? string.Empty;
        if (format.Contains("{0"))
            return string.Format(culture ?? CultureInfo.CurrentCulture, format, value);
        return value is IFormattable f ? f.ToString(format, culture ?? CultureInfo.CurrentCulture) : value.ToString() ?? string.Empty;
    }

    public static T? ConvertTo<T>(object? value)
    {
        if (value is T t)
            return t;
        if (value is null)
            return default;
        var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        try { return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture); }
        catch (Exception ex) when (ex is InvalidCastException or FormatException or OverflowException) { return default; }
    }

    public static decimal ToDecimal(object? value) => value is IConvertible c ? c.ToDecimal(CultureInfo.InvariantCulture) : 0m;

    /// <summary>The unmatched attributes of a component with its own class (and style) merged in.</summary>
    public static Dictionary<string, object> Attrs(IReadOnlyDictionary<string, object>? extra, string cssClass, string? style = null)
    {
        var result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        if (extra != null)
            foreach (var kv in extra)
                result[kv.Key] = kv.Value;
        result["class"] = $"{cssClass} {(result.TryGetValue("class", out var c) ? c : null)}".Trim();
        if (style != null)
            result["style"] = result.TryGetValue("style", out var s) ? $"{style};{s}" : style;
        return result;
    }

    /// <summary>Tells an enclosing EditForm that the bound field changed, so its validation runs.</summary>
    public static void Notify<T>(EditContext? editContext, Expression<Func<T>>? field)
    {
        if (editContext != null && field != null)
            editContext.NotifyFieldChanged(FieldIdentifier.Create(field));
    }

    /// <summary>A copy of a data row for the grid's edit form: the type's own Clone() when it has one
    /// (protobuf messages), else a new instance with the public read/write properties copied.</summary>
    public static object Copy(object item)
    {
        var type = item.GetType();
        var clone = type.GetMethod("Clone", Type.EmptyTypes);
        if (clone != null && type.IsAssignableFrom(clone.ReturnType))
            return clone.Invoke(item, null)!;
        var copy = Activator.CreateInstance(type)!;
        foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                p.SetValue(copy, p.GetValue(item));
        return copy;
    }

    public static string WidthStyle(string? width) =>
        string.IsNullOrEmpty(width) ? string.Empty : $"width:{width}{(width.All(char.IsDigit) ? "px" : "")}";

    public static string F(double d) => d.ToString("0.##", CultureInfo.InvariantCulture);

    public static readonly string StyleTag = "<style>" + BuildCss() + "</style>";

    static string BuildCss()
    {
        var sb = new StringBuilder(
            ".dxbl-fl{display:flex;flex-wrap:wrap;align-items:flex-start;width:100%;box-sizing:border-box}" +
            ".dxbl-fl>*{flex:0 0 100%;max-width:100%;box-sizing:border-box}" +
            ".dxbl-fl-item{padding:4px 8px}" +
            ".dxbl-fl-h{display:flex;align-items:center;gap:8px}" +
            ".dxbl-fl-h>.dxbl-fl-cpt{flex:0 0 auto;min-width:8em}" +
            ".dxbl-fl-v>.dxbl-fl-cpt{display:block;margin-bottom:2px}" +
            ".dxbl-fl-ctrl{flex:1 1 auto;min-width:0}" +
            ".dxbl-fl-ctrl input:not([type=checkbox]),.dxbl-fl-ctrl select,.dxbl-fl-ctrl textarea{width:100%;box-sizing:border-box}" +
            ".dxbl-grid{width:100%;overflow-x:auto}" +
            ".dxbl-grid table{width:100%;border-collapse:collapse}" +
            ".dxbl-grid th,.dxbl-grid td{border:1px solid #dee2e6;padding:4px 6px;vertical-align:middle}" +
            ".dxbl-grid th{background:#f3f3f3;text-align:left}" +
            ".dxbl-grid-filter-row input{width:100%;box-sizing:border-box}" +
            ".dxbl-grid tfoot td{font-weight:bold;background:#f3f3f3}" +
            ".dxbl-pager{display:flex;gap:8px;align-items:center;margin-top:6px}" +
            ".dxbl-btn{cursor:pointer}" +
            ".dxbl-grid td>.dxbl-btn+.dxbl-btn{margin-left:4px}" +
            "@keyframes dxbl-spin{to{transform:rotate(360deg)}}" +
            ".dxbl-loading-indicator{animation:dxbl-spin 1s linear infinite}");
        foreach (var (size, px) in new[] { ("md", 768), ("lg", 992) })
        {
            sb.Append("@media (min-width:").Append(px).Append("px){");
            for (var n = 1; n <= 12; n++)
            {
                var w = (n * 100.0 / 12).ToString("0.####", CultureInfo.InvariantCulture);
                sb.Append($".dxbl-fl>.dxbl-{size}-{n}{{flex-basis:{w}%;max-width:{w}%}}");
            }
            sb.Append('}');
        }
        return sb.ToString();
    }
}
