namespace Jaldafen.Shared.Helper;

public static class RoundMgr
{
    /// <summary>
    /// Rounds an amount to five hundredths (0.05), half away from zero.
    /// </summary>
    public static decimal RoundTo5(decimal betrag)
    {
        return Math.Round(betrag * 20m, MidpointRounding.AwayFromZero) / 20m;
    }
}
