namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GraphQlQuery
    {
        /// <summary>
        /// Initializes a new instance of the GraphQlQuery class.
        /// </summary>
        public GraphQlQuery()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GraphQlQuery class.
        /// </summary>
        public GraphQlQuery(string query, string variables = default(string))
        {
            // Although query is a required constructor argument, a null here is only rejected
            // later by Validate.
            Query = query;
            Variables = variables;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "query")]
        public string Query { get; set; }

        /// <summary>
        /// Variables is a string, so it is serialized as a JSON string value rather than as a
        /// nested object.
        /// </summary>
        [JsonProperty(PropertyName = "variables")]
        public string Variables { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Query is the only required field. An empty string passes, because only null is
            // rejected.
            if (Query == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Query");
            }
        }
    }
}
