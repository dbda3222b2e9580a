// Stand-in for FFImageLoading.Transformations, which is not served here: it keeps the colour matrix
// a behavior gives an image; nothing is drawn with it (no renderer runs here).
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class ColorSpaceTransformation : ITransformation
    {
        public ColorSpaceTransformation(float[][] rgbawMatrix)
        {
            RGBAWMatrix = rgbawMatrix;
        }

        public float[][] RGBAWMatrix { get; }

        public string Key => "ColorSpaceTransformation," + string.Join(";", System.Linq.Enumerable.Select(RGBAWMatrix, row => string.Join(",", row)));
    }
}
