namespace Quabevik.MelnoRia.ViewModels.Managers
{
    /// <summary>
    /// The numeric kind of a booking add-on as the reservation system sends it in the add-on's type.
    /// </summary>
    internal enum AddOnType
    {
        INSURANCE = 1
    }
}
