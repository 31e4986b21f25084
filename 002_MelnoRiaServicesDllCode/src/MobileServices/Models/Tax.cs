using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A tax by charge code.
    /// </summary>
    public class Tax : Fee
    {

    }
}
