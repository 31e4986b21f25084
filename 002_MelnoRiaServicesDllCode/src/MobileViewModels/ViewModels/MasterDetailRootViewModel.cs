/*
 * Declares a view model with no members of its own beyond BaseViewModel.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class MasterDetailRootViewModel : BaseViewModel
    {
        #region Constructor

        /// <summary>
        /// Both base constructor flags are passed as false.
        /// </summary>
        public MasterDetailRootViewModel() : base(false,false)
        {
           
        }

        #endregion


    }
}
