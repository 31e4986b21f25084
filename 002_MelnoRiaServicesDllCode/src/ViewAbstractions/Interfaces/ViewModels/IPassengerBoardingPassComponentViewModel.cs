/*
 * Contract exposing a read-only email address for a journey's boarding passes.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
	public interface IPassengerBoardingPassComponentViewModel
	{
		string JourneyBoardingPassEmailAddress { get; }
	}
}
