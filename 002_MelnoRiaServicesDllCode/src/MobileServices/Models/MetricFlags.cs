/*
 * Marks a metric point as Start (0, the default) or End (1).
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    public enum MetricFlags
    {
        Start,
        End
    }
}
