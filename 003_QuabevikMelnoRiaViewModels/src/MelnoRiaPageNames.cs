/*
 * Holds page name strings as static fields, each equal to its own field name.
 */
namespace Quabevik.MelnoRia.ViewModels
{
    public class MelnoRiaPageNames
    {
        public MelnoRiaPageNames()
        {
        }

        public static string InsuranceInfoPage = "InsuranceInfoPage";
        public static string BagPage = "BagPage";
    }
}
