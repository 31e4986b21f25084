/*
 * Declares three asynchronous seat calls: selling and deleting both take a list of
 * GoPassengerSeat, and the purchased-seat call takes nothing.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IGoSeatMapService
    {
        Task<Result> SellSeats(List<GoPassengerSeat> passengerSeats);
        Task<Result> DeleteSeats(List<GoPassengerSeat> passengerSeats);
        Task<Result> GetPurchasedSeat();
    }
}
