/*
 * Takes the response to a booking commit and keeps its "postCommit" object on the BookingManager
 * singleton, where later code can read it as LastPostCommit.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    using MelnoRia.Services.DllCode.MobileServices.Models;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;
    using MelnoRia.Services.DllCode.MobileViewModels.Models;

    public class CommitServiceHelper : BaseHelper
    {
        public bool ParseAndLoad(JObject content)
        {
            return this.parsePostCommit(content);
        }

        /// <summary>
        /// Walks the top-level properties looking for the exact, case-sensitive key "postCommit". A
        /// match is deserialized and stored, then true is returned. Without a match the previous
        /// LastPostCommit stays and the result is false.
        /// </summary>
        private bool parsePostCommit(JObject content)
        {
            using (var enumerator = content.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, JToken> current = enumerator.Current;
                    if (current.Key == "postCommit")
                    {
                        BookingManager.Instance.LastPostCommit = current.Value.ToObject<PostCommit>();
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
