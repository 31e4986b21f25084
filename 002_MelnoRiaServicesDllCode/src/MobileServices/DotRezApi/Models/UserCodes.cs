namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The codes that place a user.
    /// </summary>
    public partial class UserCodes
    {
        /// <summary>
        /// Validate the object. Nothing in it is required.
        /// </summary>
        public virtual void Validate()
        {
        }
    }
}
