using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityDateCriteria
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityDateCriteria
        /// class.
        /// </summary>
        public AvailabilityDateCriteria()
        {
            // The parameterless constructor leaves BeginDate at DateTime's default value, because
            // the property is not nullable.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AvailabilityDateCriteria
        /// class.
        /// </summary>
        /// <param name="beginDate">Gets or sets the begin date
        /// (and time) of the search window</param>
        /// <param name="startTimeInterval">Gets or sets the start
        /// time interval (HH:mm format).Applied on top of begin
        /// date. Used to exclude flights that started prior to
        /// specified time</param>
        /// <param name="endDate">Gets or sets the end date (and
        /// time) of the search window</param>
        /// <param name="endTimeInterval">Gets or sets the end
        /// time interval (HH:mm format).Applied on top of end
        /// date. Used to exclude flights that started after
        /// specified time</param>
        /// <param name="daysOfWeek">Gets or sets the specific
        /// days of week for which to return
        /// results/// Valid values are SUN, MON, TUE, WED, THU,
        /// FRI, SAT</param>
        public AvailabilityDateCriteria(System.DateTime beginDate, string startTimeInterval = default(string), System.DateTime? endDate = default(System.DateTime?), string endTimeInterval = default(string), System.Collections.Generic.IList<string> daysOfWeek = default(System.Collections.Generic.IList<string>))
        {
            // BeginDate is a required constructor argument. EndDate is nullable and may be left
            // unset.
            BeginDate = beginDate;
            // The time intervals are plain strings. Their HH:mm format is not checked by this
            // type.
            StartTimeInterval = startTimeInterval;
            EndDate = endDate;
            EndTimeInterval = endTimeInterval;
            // The day list is kept by reference, not copied. The listed day names are not enforced
            // here.
            DaysOfWeek = daysOfWeek;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the begin date (and time) of the search
        /// window
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime BeginDate { get; set; }

        /// <summary>
        /// Gets or sets the start time interval (HH:mm format).Applied
        /// on top of begin date. Used to exclude flights that started
        /// prior to specified time
        /// </summary>
        [JsonProperty(PropertyName = "startTimeInterval")]
        public string StartTimeInterval { get; set; }

        /// <summary>
        /// Gets or sets the end date (and time) of the search window
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the end time interval (HH:mm format).Applied
        /// on top of end date. Used to exclude flights that started
        /// after specified time
        /// </summary>
        [JsonProperty(PropertyName = "endTimeInterval")]
        public string EndTimeInterval { get; set; }

        /// <summary>
        /// Gets or sets the specific days of week for which to return
        /// results/// Valid values are SUN, MON, TUE, WED, THU, FRI,
        /// SAT
        /// </summary>
        [JsonProperty(PropertyName = "daysOfWeek")]
        public System.Collections.Generic.IList<string> DaysOfWeek { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
        }
    }
}
