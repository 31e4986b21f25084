namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Sales channel of a segment.
    /// </summary>
    public enum ChannelType
    {
        Default,
        Direct,
        Web,
        Api,
        Gds
    }
}
