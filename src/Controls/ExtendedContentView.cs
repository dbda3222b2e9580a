/*
 * ContentView with bindable BorderColor, BorderThickness and CornerRadius values. The class only
 * stores them, with defaults Color.Default and zero, and draws nothing itself, so the values take
 * effect only where other code reads them, such as a renderer. Changing them raises the usual
 * bindable property change notification.
 */
using Xamarin.Forms;

namespace Drive.Client.Controls
{
    public class ExtendedContentView : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(ExtendedContentView), Color.Default);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(double), typeof(ExtendedContentView), 0.0);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(ExtendedContentView), 0.0);

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderThickness { get => (double)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }
}
