using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    public class Preference
    {
        public int personId { get; set; }
        public string preferenceTypeId { get; set; }
        public string preferredSSR { get; set; }
        public string preferredSSRFullName { get; set; }
        public int quantity { get; set; }
    }

    /// <summary>
    /// Meal preferences for the logged-in person.
    /// </summary>
    public class RefreshmentData
    {
        public long loginPersonID { get; set; }
        public List<Preference> preference { get; set; }
    }

    /// <summary>
    /// Wrapper for the preference data. The data is only meaningful when isSuccess is true.
    /// </summary>
    public class GetRefreshmentList
    {
        public RefreshmentData data { get; set; }
        public string responseType { get; set; }
        public bool isSuccess { get; set; }
        public Object error { get; set; }
    }

}
