namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Manage-booking variant of the priority check-in page; the flow checks live in the base.
    /// </summary>
    public class ManageGoPriorityViewModel : GoPriorityViewModel
    {
        public ManageGoPriorityViewModel() : base()
        {
        }
    }
}
