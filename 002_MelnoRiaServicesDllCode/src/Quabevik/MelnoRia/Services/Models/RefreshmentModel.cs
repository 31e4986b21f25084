using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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

    /// <summary>
    /// The member's refreshment preferences as the managers hand them on: one entry per
    /// loaded list. Success is false when nothing could be loaded.
    /// </summary>
    public class PreferenceListResult
    {
        public bool Success { get; set; }
        public List<PreferenceList> T { get; set; } = new List<PreferenceList>();
    }

    public class PreferenceList
    {
        public ObservableCollection<Preference> Data { get; set; }
    }
}
