namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A property of a seat map unit, such as EXITROW, RESTRICT or BLOCKED, with its value ("True"/"False").
    /// </summary>
    public class UnitProperty
    {
        public string code { get; set; }

        public string value { get; set; }
    }
}
