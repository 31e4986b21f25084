/*
 * Stores a member's saved form of payment as a SQLite row. PersonFOPID is assigned by the database
 * on insert, and PersonID links the row to its StoredMemberProfile. Key is a separate string with
 * no constraint. Expiration is not nullable, so an unset date is DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A stored form of payment of the member.
    /// </summary>
    public class PersonFOP
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int PersonFOPID { get; set; }
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(Member.StoredMemberProfile))]
        public string PersonID { get; set; }
        public string Key { get; set; }
        public string PaymentMethodCode { get; set; }
        public PaymentMethodType PaymentMethodType { get; set; }
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public string AccountNumberID { get; set; }
        public DateTime Expiration { get; set; }
        public bool Default { get; set; }
    }
}
