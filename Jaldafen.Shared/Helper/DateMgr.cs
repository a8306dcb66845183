using Google.Protobuf.WellKnownTypes;

namespace Jaldafen.Shared.Helper;

/// <summary>
/// Converts between the dates of the GUI and the Timestamps of the contract. A missing Timestamp
/// gives null (or 1900-01-01, the default date of the BOS classes), a null date gives no
/// Timestamp.
/// </summary>
public static class DateMgr
{
    public static Timestamp ConvertToTimestamp(DateTime datum)
    {
        return Timestamp.FromDateTime(DateTime.SpecifyKind(datum, DateTimeKind.Utc));
    }

    public static Timestamp ConvertToTimestamp(DateTime? datum)
    {
        return datum.HasValue ? ConvertToTimestamp(datum.Value) : null;
    }

    public static DateTime ConvertToDateTime(Timestamp datum)
    {
        return datum == null ? new DateTime(1900, 01, 01) : datum.ToDateTime();
    }

    public static DateTime? ConvertToNullableDateTime(Timestamp datum)
    {
        return datum == null ? null : datum.ToDateTime();
    }
}
