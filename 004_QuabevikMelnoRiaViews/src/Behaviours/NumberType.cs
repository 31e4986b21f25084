/*
 * Three values naming the parts of a phone number: Isdcode, AreaCode and NUMBER.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Behaviours
{
    public enum NumberType
    {
        Isdcode,
        AreaCode,
        NUMBER
    }
}
