/*
 * Represents a boarding pass: user name, IATA code, fare basis and class, several fare amounts, a
 * receipt number, a list of service charges, passenger details and a list of segments. Every
 * member is optional and Validate adds no rule of its own. It runs Validate on each non-null
 * service charge, then on the passenger details, then on each non-null segment, and stops at the
 * first ValidationException any of them throws. BoardingPassesCollection groups several of these
 * under one record locator.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class BoardingPass
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPass class.
        /// </summary>
        public BoardingPass() { }
    
        /// <summary>
        /// Initializes a new instance of the BoardingPass class.
        /// </summary>
        public BoardingPass(string userName = default(string), string iataCode = default(string), string fareBasisCode = default(string), string fareClass = default(string), double? baseFare = default(double?), double? totalFare = default(double?), double? totalCost = default(double?), double? discountedFare = default(double?), double? totalTax = default(double?), string receiptNumber = default(string), System.Collections.Generic.IList<ServiceCharge> serviceCharges = default(System.Collections.Generic.IList<ServiceCharge>), BoardingPassPassengerDetails passenger = default(BoardingPassPassengerDetails), System.Collections.Generic.IList<BoardingPassSegment> segments = default(System.Collections.Generic.IList<BoardingPassSegment>))
        {
            // Every parameter defaults to null, so a pass built with no arguments passes Validate.
            UserName = userName;
            IataCode = iataCode;
            FareBasisCode = fareBasisCode;
            FareClass = fareClass;
            BaseFare = baseFare;
            TotalFare = totalFare;
            TotalCost = totalCost;
            DiscountedFare = discountedFare;
            TotalTax = totalTax;
            ReceiptNumber = receiptNumber;
            ServiceCharges = serviceCharges;
            Passenger = passenger;
            Segments = segments;
        }
    
        [JsonProperty(PropertyName = "userName")]
        public string UserName { get; set; }
        
        [JsonProperty(PropertyName = "iataCode")]
        public string IataCode { get; set; }
        
        [JsonProperty(PropertyName = "fareBasisCode")]
        public string FareBasisCode { get; set; }
        
        [JsonProperty(PropertyName = "fareClass")]
        public string FareClass { get; set; }
        
        /// <summary>
        /// The five fare amounts are nullable doubles with no range checks in Validate. The class
        /// does not derive one from another, so TotalFare, TotalCost and TotalTax hold whatever the
        /// source sends.
        /// </summary>
        [JsonProperty(PropertyName = "baseFare")]
        public double? BaseFare { get; set; }
        
        [JsonProperty(PropertyName = "totalFare")]
        public double? TotalFare { get; set; }
        
        [JsonProperty(PropertyName = "totalCost")]
        public double? TotalCost { get; set; }
        
        [JsonProperty(PropertyName = "discountedFare")]
        public double? DiscountedFare { get; set; }
        
        [JsonProperty(PropertyName = "totalTax")]
        public double? TotalTax { get; set; }
        
        [JsonProperty(PropertyName = "receiptNumber")]
        public string ReceiptNumber { get; set; }
        
        /// <summary>
        /// Service charges are kept as a plain list; nothing here totals them or checks them
        /// against the fare amounts.
        /// </summary>
        [JsonProperty(PropertyName = "serviceCharges")]
        public System.Collections.Generic.IList<ServiceCharge> ServiceCharges { get; set; }
        
        [JsonProperty(PropertyName = "passenger")]
        public BoardingPassPassengerDetails Passenger { get; set; }
        
        [JsonProperty(PropertyName = "segments")]
        public System.Collections.Generic.IList<BoardingPassSegment> Segments { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Service charges are validated before the passenger and the segments, so a bad charge
            // is reported even if a later segment is also invalid.
            if (ServiceCharges != null)
            {
                foreach (var element in ServiceCharges)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Passenger != null)
            {
                Passenger.Validate();
            }
            if (Segments != null)
            {
                // Null segments are skipped, and each real segment runs its own Validate in list
                // order.
                foreach (var element1 in Segments)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }
}
