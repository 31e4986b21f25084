/*
 * Extends LaunchOption with string constants only: intent values and query-parameter keys, grouped
 * for retrieving a booking, reporting feedback and booking a flight.
 */
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;

namespace Quabevik.MelnoRia.ViewModels.Models
{
    public class GoLaunchOption : LaunchOption
    {
        //Retrieve booking
        public const string RetrieveBoardingPassIntent = "checkin";
        public const string RetrieveBoardingPassFlag = "RetrieveBoardingPass";
        public const string QueryParamEmail = "email";
        public const string QueryParamPnr = "pnr";

        //FeedBack
        public const string QueryParamDidSucceed = "didSucceed";

        //Book a flight
        public const string SearchPageIntent = "book.airline.example";
        /// <summary>
        /// The flight-search intent has three separate values, and each one is kept as its own
        /// constant.
        /// </summary>
        public const string SearchPageIntentCMS = "airline.example";
        public const string SearchPageIntentOld = "book.oldairline.example";
        public const string QueryParamOrigin1 = "o1";
        public const string QueryParamDestination1 = "d1";
        public const string QueryParamDeparture = "dd1";
        public const string QueryParamReturn = "dd2";
        public const string QueryParamADT = "ADT";
        public const string QueryParamCHD = "CHD";
        public const string QueryParamINL = "INL";
        public const string QueryParamP = "P";
        public const string QueryParamDC = "DC";
    }
}
