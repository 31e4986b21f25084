namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A person's name (title, first, middle, last) as the reservation system's name model.
    /// </summary>
    public class Name : DotRezApi.Models.Name
    {
        public Name()
        {
        }

        /// <summary>
        /// The name of a member profile, as the reservation system's name model.
        /// </summary>
        public Name(Member.PersonName name)
            : base(name?.FirstName, name?.LastName, name?.MiddleName, name?.Title)
        {
        }
    }
}
