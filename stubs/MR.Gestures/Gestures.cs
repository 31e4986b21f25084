// Stand-in for the MR.Gestures package, which no registry here serves: its Switch and Button behave as the plain
// Xamarin.Forms ones, and its pinch and pan events carry the scale change, centre and distance moved.
using System;
using Xamarin.Forms;

namespace MR.Gestures
{
    public class Switch : Xamarin.Forms.Switch
    {
    }

    public class Button : Xamarin.Forms.Button
    {
    }

    public class PinchEventArgs : EventArgs
    {
        public PinchEventArgs(Point center, double deltaScale)
        {
            Center = center;
            DeltaScale = deltaScale;
        }

        public Point Center { get; }
        public double DeltaScale { get; }
    }

    public class PanEventArgs : EventArgs
    {
        public PanEventArgs(Point deltaDistance)
        {
            DeltaDistance = deltaDistance;
        }

        public Point DeltaDistance { get; }
    }
}
