// Stand-in for the FFImageLoading package, which no registry here serves: CachedImage is a plain Xamarin.Forms Image,
// which loads its Source itself (Forms' UriImageSource caches downloads).
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
    }
}
