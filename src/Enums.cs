namespace DALMETRA
{
    /// <summary>Index of a phase in the meter's three-element arrays.</summary>
    public enum Phase
    {
        ChanA = 0,
        ChanB = 1,
        ChanC = 2
    }

    /// <summary>Type codes of MenuForm.overloadingResetData.ResetData.</summary>
    public enum EnumSave
    {
        V = 1,
        Flicker = 8,
        Hz = 9
    }

    /// <summary>Wiring type codes the meter sends in WCType: 2 four-wire, 3 three-wire.</summary>
    public enum WiringType
    {
        wt3P4W = 2,
        wt3P3W = 3
    }

    /// <summary>WCType codes in order: wc3 (2) is four-wire, wc4 (3) three-wire with three CTs.</summary>
    public enum WC
    {
        wc1,
        wc2,
        wc3,
        wc4
    }

    /// <summary>Frames told apart by their total length: 4 header and length bytes, the payload, 1 check byte.</summary>
    public enum Meter_communication_cmd
    {
        READ_WCTYPE = 6,
        READ_3PDNJSREC_BACK = 163
    }
}
