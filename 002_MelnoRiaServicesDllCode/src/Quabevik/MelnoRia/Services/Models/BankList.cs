/*
 * Plain settable record for one bank entry: name, extra-charge text, code and logo.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public class BankList
    {
        public string bankName { get; set; }
        public string additionalCharges { get; set; }
        public string bankCode { get; set; }
        public string logo { get; set; }
    }
}
