namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of an availability search criterion.
    /// </summary>
    public enum CriteriaPayLoadType
    {
        AirTravel
    }
}
