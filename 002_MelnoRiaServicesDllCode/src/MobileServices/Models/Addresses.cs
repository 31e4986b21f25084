/*
 * Wraps a person's addresses in a list that starts empty, so callers can add items without
 * creating it first.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The addresses of a person.
    /// </summary>
    public class Addresses
    {
        public List<AddressItem> Items { get; set; } = new List<AddressItem>();
    }
}
