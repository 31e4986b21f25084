/*
 * One-member platform hook whose single action closes the app.
 */
using System;

namespace Quabevik.MelnoRia.Views.Converter
{
    public interface IAndroidMethods
    {
        void CloseApp();

    }
}
