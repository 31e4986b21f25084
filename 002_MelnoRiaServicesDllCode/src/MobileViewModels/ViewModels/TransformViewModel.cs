/*
 * Tracks a zoom factor and an offset for a view and updates them from pinch and pan gestures
 * delivered as commands. The gesture handlers change these values only through the Scale and
 * Translation properties, so each change goes through SetObservableProperty. Pinching first passes
 * the pinch centre to SetAnchor, then rescales.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using MR.Gestures;
using static System.Math;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class TransformViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts at 1 so the view begins unzoomed; pinching keeps it within 1 to 5.
        /// </summary>
        protected double scale = 1;

        protected double translationX;

        protected double translationY;

        public virtual ICommand PinchingCommand
        {
            get; protected set;
        }

        public virtual ICommand PanningCommand
        {
            get; protected set;
        }

        public virtual double Scale
        {
            get { return scale; }
            set
            {
                SetObservableProperty(ref scale, value);
            }
        }

        public virtual double TranslationX
        {
            get { return translationX; }
            set
            {
                SetObservableProperty(ref translationX, value);
            }
        }

        public virtual double TranslationY
        {
            get { return translationY; }
            set
            {
                SetObservableProperty(ref translationY, value);
            }
        }

        public virtual double ViewX
        {
            get;set;
        }
        public virtual double ViewY
        {
            get;set;
        }
        public virtual double ViewWidth
        {
            get;set;
        }
        public virtual double ViewHeight
        {
            get;set;
        }

        public TransformViewModel()
            : base(false, false)
        {
            PinchingCommand = new Command<PinchEventArgs>(OnPinching);
            PanningCommand = new Command<PanEventArgs>(OnPanning);
        }

        /// <summary>
        /// Adds the drag delta to the offset; on UWP the delta is first multiplied by the current
        /// scale, so at scale 2 a 10-unit drag moves the offset by 20.
        /// </summary>
        protected virtual void OnPanning(PanEventArgs e)
        {
            if(Device.RuntimePlatform == Device.UWP)
            {
                TranslationX = TranslationX + (e.DeltaDistance.X * Scale);
                TranslationY = TranslationY + (e.DeltaDistance.Y * Scale);
                return;
            }
            TranslationX = TranslationX + e.DeltaDistance.X;
            TranslationY = TranslationY + e.DeltaDistance.Y;
        }

        protected virtual void OnPinching(PinchEventArgs e)
        {
            // Runs before the scale changes, so an override still sees the old Scale.
            SetAnchor(e.Center);
            // Scaling multiplies rather than adds: at scale 4 a delta of 1.5 gives 6, which the
            // clamp cuts to 5; at scale 1 a delta of 0.8 gives 0.8, which is raised to 1.
            double s = Scale * e.DeltaScale;
            Scale = Min(5, Max(1, s));
        }

        /// <summary>
        /// Does nothing here; overrides receive each pinch centre.
        /// </summary>
        protected virtual void SetAnchor(Point center)
        {
        }
    }
}
