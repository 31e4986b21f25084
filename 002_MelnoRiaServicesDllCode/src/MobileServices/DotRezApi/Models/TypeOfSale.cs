namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The type of sale of a booking.
    /// </summary>
    public partial class TypeOfSale
    {
        /// <summary>
        /// Validate the object. Nothing in it is required.
        /// </summary>
        public virtual void Validate()
        {
        }
    }
}
