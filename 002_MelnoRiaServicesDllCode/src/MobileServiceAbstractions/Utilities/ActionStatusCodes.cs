namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Action status codes a passenger is sent with.
    /// </summary>
    public static class ActionStatusCodes
    {
        public const string NeedSpace = "NN";
        public const string Update = "HK";
    }
}
