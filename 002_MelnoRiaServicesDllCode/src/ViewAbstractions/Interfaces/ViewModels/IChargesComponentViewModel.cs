namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Threading.Tasks;
    using Views;
    
    /// <summary>
    /// Builds the charges breakdown for a journey, with an extra argument carrying seat assignment
    /// keys.
    /// </summary>
    public interface IChargesComponentViewModel
    {
        IChargesComponent View { get; set; }

        void BuildView(object journey, object journeyWithSeatAssignmentKeys);

        /// <summary>
        /// Instructs the detail viewModel to display its fare rules
        /// </summary>
        Task DisplayFareRules();
    }
}
