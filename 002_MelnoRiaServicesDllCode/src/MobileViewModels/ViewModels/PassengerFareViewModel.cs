using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Enumerations = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// View model used to hold information regarding a Passenger fare.
    /// </summary>
    public class PassengerFareViewModel : BaseViewModel, IPassengerFareViewModel
    {
        #region Properties

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        /// <value>The currency code.</value>
        public virtual string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the discounted fare.
        /// </summary>
        /// <value>The discounted fare.</value>
        public virtual double DiscountedFare { get; set; }

        /// <summary>
        /// Gets or sets the fare amount.
        /// </summary>
        /// <value>The fare amount.</value>
        public virtual double FareAmount { get; set; }

        /// <summary>
        /// Gets or sets the fare discount code.
        /// </summary>
        /// <value>The fare discount code.</value>
        public virtual string FareDiscountCode { get; set; }

        /// <summary>
        /// Gets service charges.
        /// </summary>
        /// <value>
        /// The service charges.
        /// </value>
        public virtual List<IServiceChargeViewModel> ServiceCharges { get; set; } = new List<IServiceChargeViewModel>();

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a discount.
        /// </summary>
        /// <value><c>true</c> if this instance is discount; otherwise, <c>false</c>.</value>
        public virtual bool IsDiscount { get; set; }

        /// <summary>
        /// Gets or sets the type of the passenger.
        /// </summary>
        /// <value>The type of the passenger.</value>
        public virtual string PassengerType { get; set; }

        /// <summary>
        /// Gets or sets the pax discount code.
        /// </summary>
        /// <value>The pax discount code.</value>
        public virtual string PaxDiscountCode { get; set; }

        /// <summary>
        /// Gets or sets the published fare.
        /// </summary>
        /// <value>The published fare.</value>
        public virtual double PublishedFare { get; set; }

        /// <summary>
        /// Gets or sets the revenue fare.
        /// </summary>
        /// <value>The revenue fare.</value>
        public virtual double RevenueFare { get; set; }

        /// <summary>
        /// Returns True if the PassengerFareViewModel has a promotion discount.
        /// </summary>
        /// <value><c>true</c> if this instance has promotion discount; otherwise, <c>false</c>.</value>
        public virtual bool HasPromotionDiscount => ServiceCharges?.Any(x => x.Type == Enumerations.ChargeType.PromotionDiscount) ?? false;

        #endregion Properties

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PassengerFareViewModel" /> class.
        /// </summary>
        public PassengerFareViewModel() : base(false, false)
        {
        }

        #endregion Public Constructors
    }
}
