// Stand-in for SkiaSharp.Views.Maui.Controls: a canvas view that draws for real into an
// off-screen SkiaSharp surface, written from LoaderView, its only caller.
namespace SkiaSharp.Views.Maui
{
    public class SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info) : EventArgs
    {
        public SKSurface Surface { get; } = surface;

        public SKImageInfo Info { get; } = info;
    }

    public static class SKMauiExtensions
    {
        public static SKColor ToSKColor(this Color color) =>
            new((byte)(color.Red * 255), (byte)(color.Green * 255), (byte)(color.Blue * 255), (byte)(color.Alpha * 255));
    }
}

namespace SkiaSharp.Views.Maui.Controls
{
    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>Draws now, at the laid-out size or, before layout, at the size requested here or by the nearest parent.</summary>
        public void InvalidateSurface()
        {
            var info = new SKImageInfo(Medida(v => v.Width, v => v.WidthRequest), Medida(v => v.Height, v => v.HeightRequest));
            if (info.Width <= 0 || info.Height <= 0)
                return;
            using var surface = SKSurface.Create(info);
            PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
        }

        int Medida(Func<VisualElement, double> layout, Func<VisualElement, double> pedido)
        {
            if (layout(this) > 0)
                return (int)layout(this);
            for (Element e = this; e != null; e = e.Parent)
                if (e is VisualElement v && pedido(v) > 0)
                    return (int)pedido(v);
            return 0;
        }
    }
}

namespace SkiaSharp.Views.Maui.Controls.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseSkiaSharp(this MauiAppBuilder builder) => builder;
    }
}
