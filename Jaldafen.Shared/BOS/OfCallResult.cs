/*
 * Reports a call's outcome: Success defaults to true, with Message and Code text.
 */
namespace Jaldafen.Shared.BOS;

public class OfCallResult
{
    public bool Success { get; set; } = true;
    public string Message { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
}
