/*
 * SQLite row tying one SSR code to its group. SsrGroupItemId is assigned by SQLite on insert, and
 * SsrGroupCode points at the owning SsrGroupResource.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// An SSR of an SSR group.
    /// </summary>
    public class SsrGroupItem
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int SsrGroupItemId { get; set; }
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(SsrGroupResource))]
        public string SsrGroupCode { get; set; }
        public string SsrCode { get; set; }
    }
}
