using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The meals the airline API offers as SSRs; Data holds the meals themselves.
    /// </summary>
    public class SSRsTypeMealData
    {
        public List<SSRsTypeMealData> Data { get; set; }

        public string ssrCode { get; set; }

        public string feeCode { get; set; }

        public string name { get; set; }
    }
}
