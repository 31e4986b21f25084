/*
 * SQLite row of an SSR group keyed by its code, with its items held in a child table.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// An SSR group and its SSRs.
    /// </summary>
    public class SsrGroupResource
    {
        [SQLite.PrimaryKey]
        public string SsrGroupCode { get; set; }
        /// <summary>
        /// CascadeOperation.All lets the SQLite-Net Extensions WithChildren calls read, insert and
        /// delete the Ssrs items together with the group.
        /// </summary>
        [SQLiteNetExtensions.Attributes.OneToMany(CascadeOperations = SQLiteNetExtensions.Attributes.CascadeOperation.All)]
        public List<SsrGroupItem> Ssrs { get; set; }
    }
}
