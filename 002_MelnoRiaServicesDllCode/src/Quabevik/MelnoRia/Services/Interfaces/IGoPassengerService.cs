/*
 * Asynchronous passenger operations that return Result: saving the primary booking contact, adding
 * travel documents or nationality by passenger key, and selling wheelchair SSRs for a list of
 * passengers. Unlike the service contracts above, it does not extend INetworkService.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IGoPassengerService
    {
        Task<Result> AddOrUpdatePrimaryContactAsync(BookingContact bookingContact);
        Task<Result> AddTravelDocument(string passengerKey);
        Task<Result> AddPassengerNationality(string passengerKey);
        Task<Result> AddInfantTravelDocument(string passengerKey);
        Task<Result> SellPassengerWheelChairSsr(List<PassengerWheelChair> passengersWithWheelChair);
    }
}
