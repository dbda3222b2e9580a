// Stand-in for FFImageLoading.Svg.Forms, which is not served here: an SVG CachedImage that draws nothing.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
