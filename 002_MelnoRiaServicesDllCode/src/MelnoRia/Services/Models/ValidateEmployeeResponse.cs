namespace MelnoRia.Services.Models
{
    /// <summary>
    /// Answer of the airline API to an employee code: whether it is valid and the promotion code
    /// it stands for.
    /// </summary>
    public class ValidateEmployeeResponse
    {
        public ValidateEmployeeResult ValidateEmployeeResult { get; set; }
    }

    /// <summary>
    /// The employee code check itself.
    /// </summary>
    public class ValidateEmployeeResult
    {
        public bool IsSuccess { get; set; }

        public string Promocode { get; set; }
    }
}
