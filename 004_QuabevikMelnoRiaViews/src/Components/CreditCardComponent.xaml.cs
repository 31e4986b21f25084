/*
 * Hosts the credit card inputs and passes its own binding context to CreditCardNumberBehavior each
 * time that context changes, because behaviors don't inherit the binding context of the view they
 * are attached to.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.CodeDom.Compiler;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using System;


namespace Quabevik.MelnoRia.Views.Components
{
    public partial class CreditCardComponent : ContentView
    {
        public CreditCardComponent()
        {
           
            InitializeComponent();
            BindingContextChanged += CreditCardComponent_BindingContextChanged;
        }

        void CreditCardComponent_BindingContextChanged(object sender, EventArgs e)
        {
            CreditCardNumberBehavior.BindingContext = BindingContext;
        }

    }
}
