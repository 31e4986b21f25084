namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A person's name (title, first, middle, last) as the reservation system's name model.
    /// </summary>
    public class Name : DotRezApi.Models.Name
    {
        /// <summary>
        /// The name as the reservation system takes it in a request.
        /// </summary>
        public Payloads.nsk.Person.NamePayload ConvertToPayload()
        {
            return new Payloads.nsk.Person.NamePayload { Title = Title, First = First, Middle = Middle, Last = Last };
        }
    }
}
