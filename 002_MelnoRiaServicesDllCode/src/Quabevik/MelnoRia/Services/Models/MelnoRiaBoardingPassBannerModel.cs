/*
 * Typed banner settings with a mobile enable flag and domestic and international banners; on a
 * fresh instance both banners and their strings are non-null and Clickable is false, so readers
 * need no null checks.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public class MelnoRiaBoardingPassBannerModel
    {
        public bool MobileEnabled { get; set; }
        public MobileBanner MobileDomesticBanner { get; set; } = new MobileBanner();
        public MobileBanner MobileInternationalBanner { get; set; } = new MobileBanner();
    }

    public class MobileBanner
    {
        public string URl { get; set; } = string.Empty;
        public bool Clickable { get; set; } = false;
        public string RedirectUrl { get; set; } = string.Empty;
    }
}
