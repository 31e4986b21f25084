using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A fee by charge code.
    /// </summary>
    public class Fee
    {
        public string ChargeCode { get; set; }
        public decimal Amount { get; set; }
    }
}
