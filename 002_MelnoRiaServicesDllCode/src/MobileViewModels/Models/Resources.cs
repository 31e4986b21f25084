namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    using System;
    using System.Net.Http.Headers;
    using MelnoRia.Services.DllCode.MobileServices.Models;
    using SQLite;

    /// <summary>
    /// Class Resources.
    /// </summary>
    public class Resources : BaseModel
    {
        private CacheControlHeaderValue _cacheControl;
        private DateTime _date;
        private string _eTag;
        private TimeSpan _maxage;

        /// <summary>
        /// Gets or sets the e tag.
        /// </summary>
        /// <value>The e tag.</value>
        [PrimaryKey]
        public string ETag
        {
            // Setting a new ETag also sets IfNoneMatch to the same value, so the next request can
            // send it back; an unchanged value leaves IfNoneMatch as it is.
            get { return _eTag; }
            set
            {
                if (value != _eTag)
                {
                    IfNoneMatch = value;
                    _eTag = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the cache control.
        /// </summary>
        /// <value>The cache control.</value>
        [Ignore]
        public CacheControlHeaderValue CacheControl
        {
            // Assigning a header copies MaxAge and Public out of it; a header without max-age
            // keeps the previous MaxAge and Expires.
            get { return _cacheControl; }
            set
            {
                // Dereferences value, so assigning null (when the field is not already null)
                // throws.
                if (value != _cacheControl)
                {
                    if (value.MaxAge != null)
                    {
                        MaxAge = value.MaxAge.Value;
                    }

                    Public = value.Public;
                    _cacheControl = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Resources" /> is public.
        /// </summary>
        /// <value><c>true</c> if public; otherwise, <c>false</c>.</value>
        public bool Public { get; private set; }

        /// <summary>
        /// Gets or sets the maximum age.
        /// </summary>
        /// <value>The maximum age.</value>
        public TimeSpan MaxAge
        {
            // Changing MaxAge recomputes Expires from the current Date.
            get { return _maxage; }
            private set
            {
                // Equal values skip the recompute, so Expires only moves when MaxAge or Date
                // really change.
                if (value != _maxage)
                {
                    _maxage = value;
                    CalculateExpires(_maxage, Date);
                }
            }
        }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date
        {
            // Changing Date recomputes Expires, so Date and MaxAge may be set in either order.
            get { return _date; }
            set
            {
                if (value != _date)
                {
                    _date = value;
                    CalculateExpires(MaxAge, _date);
                }
            }
        }

        /// <summary>
        /// Gets the expires.
        /// </summary>
        /// <value>The expires.</value>
        public DateTime Expires { get; private set; }

        /// <summary>
        /// Gets or sets the if none match.
        /// </summary>
        /// <value>The if none match.</value>
        public string IfNoneMatch { get; set; }

        /// <summary>
        /// Calculates the expires.
        /// </summary>
        /// <param name="maxAge">The maximum age.</param>
        /// <param name="date">The date.</param>
        private void CalculateExpires(TimeSpan maxAge, DateTime date)
        {
            // Expires is Date plus MaxAge, e.g. a Date of 10:00 with a MaxAge of 1 hour gives
            // 11:00.
            Expires = date.Add(maxAge);
        }
    }
}
