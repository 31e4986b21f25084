/*
 * SQLite table row of a product class, keyed by its ProductClassCode and carrying its display
 * name.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A product class resource.
    /// </summary>
    public class ProductClass
    {
        [SQLite.PrimaryKey]
        public string ProductClassCode { get; set; }
        public string Name { get; set; }
    }
}
