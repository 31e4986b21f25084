namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// PersonFormsOfPayment
    /// </summary>
    public class PersonFormsOfPayment
    {
    }
}
