/*
 * Holds one shared set of contact details (name, email, phone numbers) and whether a popup is
 * open, reachable through a static Instance that any caller can read or replace.
 */
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    public class ContactDetailsForPopup
    {
        private static ContactDetailsForPopup _instance;
        public Name name { get; set; }
        public string emailAddress { get; set; }

        /// <summary>
        /// Starts as an empty list, so instances made with the parameterless constructor never have
        /// a null list.
        /// </summary>
        public List<PhoneNumber> phoneNumbers { get; set; } = new List<PhoneNumber>();

        public bool PopupOpened { get; set; }

        /// <summary>
        /// Access the current instance of Contact Details.
        /// </summary>
        public static ContactDetailsForPopup Instance
        {
            get
            {
                // Lazily creates an empty instance on first read; assigning null through the
                // setter makes the next read create a fresh one.
                return _instance ?? (_instance = new ContactDetailsForPopup());
            }
            set
            {
                _instance = value;
            }
        }

        public ContactDetailsForPopup(string email, List<PhoneNumber> mobile, Name name)
        {
            this.emailAddress = email;
            // Replaces the default empty list with the caller's list, which may be null.
            this.phoneNumbers = mobile;
            this.name = name;
        }

        public ContactDetailsForPopup()
        {
            
        }
    }
}
