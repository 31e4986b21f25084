/*
 * Mirrors a subset of Xamarin.Forms visual element members: size, style id, behaviors, visibility,
 * enablement, bounds, opacity and rotation. Width and Bounds are read-only.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface IVisualElement
    {
        double HeightRequest { get; set; }
        string StyleId { get; set; }
        IList<Behavior> Behaviors { get; }
        double Width { get; }
        bool IsVisible { get; set; }
        bool IsEnabled { get; set; }
        Rectangle Bounds { get; }
        double Opacity { get; set; }
        double Rotation { get; set; }
    }
}
