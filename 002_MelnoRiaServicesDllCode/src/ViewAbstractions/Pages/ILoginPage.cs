/*
 * Login page contract made up only of click handlers in the object, EventArgs shape: continuing as
 * a guest, showing, logging in, and opening the forgot-password or register modal.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Prism;
using Prism.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public interface ILoginPage
    {
        void OnBtnContinueAsGuest(object o, EventArgs e);
        void OnBtnShow(object o, EventArgs e);
        void OnLoginUser(object o, EventArgs e);
        void OnTransitionToForgotPasswordModal(object o, EventArgs e);
        void OnTransitionToRegisterModal(object o, EventArgs e);
    }
}
