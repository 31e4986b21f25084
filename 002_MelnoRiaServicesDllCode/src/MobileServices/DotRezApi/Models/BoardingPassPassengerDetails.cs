namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Passenger details for a boarding pass.
    /// </summary>
    public partial class BoardingPassPassengerDetails
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassPassengerDetails
        /// class.
        /// </summary>
        public BoardingPassPassengerDetails()
        {
            // CustomInit is a partial method with no body shown here, so unless another part of
            // this partial class implements it, the call is removed at compile time and every
            // property keeps its default value.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BoardingPassPassengerDetails
        /// class.
        /// </summary>
        /// <param name="type">Possible values for type are Adult, Child,
        /// Senior, Infant.
        /// </param>
        public BoardingPassPassengerDetails(string type = default(string), Name name = default(Name), string selecteeString = default(string), Name isoName = default(Name), string customerNumber = default(string), System.DateTime? dateOfBirth = default(System.DateTime?), BoardingPassPassengerScore score = default(BoardingPassPassengerScore), string gender = default(string), BoardingPassInfantDetails infant = default(BoardingPassInfantDetails), IList<PassengerTravelDocument> documents = default(IList<PassengerTravelDocument>), BarCode barCode = default(BarCode))
        {
            // Each argument is stored as passed, with no null checks and no defaults, so a
            // passenger built with no arguments serializes every field as null.
            Type = type;
            Name = name;
            SelecteeString = selecteeString;
            IsoName = isoName;
            CustomerNumber = customerNumber;
            DateOfBirth = dateOfBirth;
            Score = score;
            Gender = gender;
            Infant = infant;
            Documents = documents;
            BarCode = barCode;
            // CustomInit runs after all properties are assigned, so any defaults it sets override
            // the constructor arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        
        /// <summary>
        /// Gets or sets possible values for type are Adult, Child, Senior, Infant.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the full name of the passenger.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }

        /// <summary>
        /// Gets or sets the passenger secure flight data.
        /// </summary>
        [JsonProperty(PropertyName = "selecteeString")]
        public string SelecteeString { get; set; }

        /// <summary>
        /// Gets or sets the iso name of the passenger.
        /// </summary>
        [JsonProperty(PropertyName = "isoName")]
        public Name IsoName { get; set; }

        /// <summary>
        /// Gets or sets the customer number.
        /// </summary>
        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Gets or sets date of birth of the passenger.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the passenge score.
        /// </summary>
        [JsonProperty(PropertyName = "score")]
        public BoardingPassPassengerScore Score { get; set; }

        /// <summary>
        /// Gets or sets gender of the passenger.
        /// </summary>
        [JsonProperty(PropertyName = "gender")]
        public string Gender { get; set; }

        /// <summary>
        /// Gets or sets the details of the infant.
        /// </summary>
        [JsonProperty(PropertyName = "infant")]
        public BoardingPassInfantDetails Infant { get; set; }

        /// <summary>
        /// Gets or sets the list of passenger travel documents.
        /// </summary>
        [JsonProperty(PropertyName = "documents")]
        public IList<PassengerTravelDocument> Documents { get; set; }

        /// <summary>
        /// Gets or sets the passeger barcode info.
        /// </summary>
        [JsonProperty(PropertyName = "barCode")]
        public BarCode BarCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Validation only walks nested objects; this class's own strings such as Type, Gender
            // and CustomerNumber carry no length or value checks here.
            if (Name != null)
            {
                Name.Validate();
            }
            if (IsoName != null)
            {
                IsoName.Validate();
            }
            if (Infant != null)
            {
                Infant.Validate();
            }
            if (Documents != null)
            {
                // Null entries in Documents are skipped, so a list holding nulls passes validation
                // and is still serialized with those nulls.
                foreach (var element in Documents)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // The first nested object that fails throws a ValidationException and stops the walk,
            // so the objects checked after it are not validated on that call.
            if (BarCode != null)
            {
                BarCode.Validate();
            }
        }
    }
}
