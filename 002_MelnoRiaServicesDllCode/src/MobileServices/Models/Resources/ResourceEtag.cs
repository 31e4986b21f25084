using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// The ETag of a resource list, by its name (the resource URL).
    /// </summary>
    public class ResourceEtag
    {
        public string Name { get; set; }
        public string Etag { get; set; }
        public bool IsNew { get; set; }
    }
}
