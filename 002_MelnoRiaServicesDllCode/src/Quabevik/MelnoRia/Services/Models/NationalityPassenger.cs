namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A passenger whose nationality the nationality popup asks for; SelectedIndex is the chosen
    /// country's place in the picker, -1 while none is chosen.
    /// </summary>
    public class NationalityPassenger
    {
        public string PassengerName { get; set; }

        public string PassengerKey { get; set; }

        public int SelectedIndex { get; set; } = -1;
    }
}
