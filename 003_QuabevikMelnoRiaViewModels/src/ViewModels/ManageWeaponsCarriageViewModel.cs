namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Manage-booking variant of the weapons carriage page; the flow checks live in the base.
    /// </summary>
    public class ManageWeaponsCarriageViewModel : WeaponsCarriageViewModel
    {
        public ManageWeaponsCarriageViewModel() : base()
        {
        }
    }
}
