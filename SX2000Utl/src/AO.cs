namespace SX2000Utl
{
    /// <summary>
    /// Order sets underlying values; inserting members shifts later numbers.
    /// </summary>
    public enum EnumStatusKind
    {
        SM, AI, AO, RM, AMP, CI, CO, DCPowerSM, DCPowerAI, DCPowerAO, DSLinkSM, DSLinkAO,
        // Must stay last: SystemState sizes its detail window table from it.
        NONE,
    };

    /// <summary>
    /// Carries kind plus two unit numbers identifying the changed unit.
    /// </summary>
    public delegate void ShowStatusEventHandler(object Sender, EnumStatusKind kind, int no, int no2);

}
