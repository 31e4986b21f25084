/*
 * Models a JSON response envelope with a success flag, response type and untyped error; its data
 * holds text/value pairs read from the contactNumber key into customerNumbers.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    public class CustomerNumber
    {
        public string text { get; set; }
        public string value { get; set; }
    }

    public class Data
    {
        [JsonProperty("contactNumber")]
        public List<CustomerNumber> customerNumbers { get; set; }
    }

    public class DataContainer
    {
        public Data data { get; set; } 
        public string responseType { get; set; }
        public bool isSuccess { get; set; }
        public Object error { get; set; }
    }

}
