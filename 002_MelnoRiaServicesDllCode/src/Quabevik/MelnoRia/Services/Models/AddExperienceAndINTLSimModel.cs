/*
 * Plain settable data holder for an email address, mobile number, pnr, route text and a
 * redirection date.
 */
using System;

namespace Quabevik.MelnoRia.Services.Models
{
    public class AddExperienceAndINTLSimModel
    {
        public string eMailAddress { get; set; }
        public string mobileNumber { get; set; }
        public string pnr { get; set; }
        public DateTime redirectionDate { get; set; }
        public string routeInfo { get; set; }
    }
}
