/*
 * Adds one FFImageLoading colour-space transformation to a CachedImage when the behavior attaches.
 * TargetColor's red, green and blue fill the first three matrix rows, the fourth row keeps alpha,
 * and Brightness fills the last row. Both properties are read only once, at attach, so changing
 * them later leaves the image as it is.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;

namespace Drive.Client.Behaviors
{
    /// <summary>
    /// Tints the image towards TargetColor, shifted by Brightness, with a colour-space transformation.
    /// </summary>
    public class FFColorScaleBehavior : Behavior<CachedImage>
    {
        public float Brightness { get; set; }

        public Color TargetColor { get; set; }

        protected override void OnAttachedTo(CachedImage bindable)
        {
            base.OnAttachedTo(bindable);
            // Forms colour components are doubles from 0 to 1; the matrix needs floats.
            float red = (float)TargetColor.R, green = (float)TargetColor.G, blue = (float)TargetColor.B;
            bindable.Transformations.Add(new ColorSpaceTransformation(new[]
            {
                new[] { red, red, red, 0f, 0f },
                new[] { green, green, green, 0f, 0f },
                new[] { blue, blue, blue, 0f, 0f },
                new[] { 0f, 0f, 0f, 1f, 0f },
                new[] { Brightness, Brightness, Brightness, 0f, 1f },
            }));
        }
    }
}
