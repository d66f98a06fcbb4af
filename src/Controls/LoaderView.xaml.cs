/*
 * Draws a spinning loading arc with SkiaSharp. The constructor makes a canvas view the control's
 * content. While the control is loaded, a dispatcher timer moves the arc's start angle and asks
 * for a repaint, and the paint handler draws a fixed 270-degree arc from that angle. TintColor and
 * StrokeWidth write straight into the paint that every frame uses.
 */
using Microsoft.Maui.Controls.Xaml;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using System.Diagnostics;

namespace TorreTia.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LoaderView : ContentView
{
    /// <summary>
    /// Setting the default value does not raise the change callback, so until TintColor is set, the
    /// arc keeps the paint's initial HSL color rather than this default.
    /// </summary>
    public static readonly BindableProperty TintColorProperty = BindableProperty.Create("TintColor", typeof(Color), typeof(LoaderView), Color.FromInt(0), BindingMode.TwoWay, propertyChanged: (bindableObject, oldValue, newValue) => OnTintColorChanged(bindableObject, oldValue, newValue));

    public Color TintColor {
        get => (Color)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }

    private static void OnTintColorChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is LoaderView self)
        {
            self.arcPaint.Color = ((Color)newValue).ToSKColor();
        }
    }

    /// <summary>
    /// The default of 20 matches the paint's initial StrokeWidth, so the arc looks the same before
    /// and after the first change.
    /// </summary>
    public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create("StrokeWidth", typeof(int), typeof(int), 20, BindingMode.TwoWay, 
        propertyChanged: (bindableObject, oldValue, newValue) => OnStrokeWidthChanged(bindableObject, oldValue, newValue));

    public int StrokeWidth
    {
        get => (int)GetValue(StrokeWidthProperty);
        set => SetValue(StrokeWidthProperty, value);
    }

    private static void OnStrokeWidthChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is LoaderView self)
        {
            self.arcPaint.StrokeWidth = (int)newValue;
        }
    }

    Stopwatch stopwatch = new Stopwatch();
    /// <summary>
    /// In degrees and moved by 5 on each tick. At 16 ms per tick, that is about 312 degrees a
    /// second if ticks keep pace.
    /// </summary>
    float OvalStartAngle = 90f;
    float OvalSweepAngle = 270f;
    SKPaint arcPaint = new SKPaint
    {
        Style = SKPaintStyle.Stroke,
        Color = SKColor.FromHsl(178, 70, 31, 255),
        StrokeWidth = 20,
        IsAntialias = true,
        StrokeCap = SKStrokeCap.Round
    };

    SKCanvasView canvas;
    /// <summary>
    /// True while a timer is running, so that a Loaded event does not start a second timer beside
    /// it.
    /// </summary>
    bool girando;

    public LoaderView()
    {
        InitializeComponent();

        canvas = new SKCanvasView();
        canvas.PaintSurface += OnCanvasViewPaintSurface;

        Content = canvas;

        stopwatch.Start();

        // About 60 ticks per second, from each time the view is loaded until it is unloaded; a view
        // loaded again before the next tick keeps the timer it has.
        Loaded += (s, e) =>
        {
            if (!girando)
            {
                girando = true;
                Dispatcher.StartTimer(TimeSpan.FromMilliseconds(16), OnTimerTick);
            }
        };
    }

    public bool OnTimerTick()
    {
        OvalStartAngle += 5;
        canvas.InvalidateSurface();

        // Returning false ends the dispatcher timer. Reading IsLoaded lets the timer stop on the
        // first tick after unload, and it clears girando so a later Loaded can start a new timer.
        girando = IsLoaded;
        return girando;
    }

    public void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
    {
        SKImageInfo info = args.Info;
        SKCanvas surface = args.Surface.Canvas;

        // Without clearing, the arc from each earlier angle would stay on the surface.
        surface.Clear();

        // Left and top are inset by 10 and right and bottom by 12. For example, a 100x100 surface
        // gives the rect from 10,10 to 88,88.
        SKRect rect = new SKRect(10, 10 , info.Width - 12, info.Height - 12);

        using (SKPath path = new SKPath())
        {
            path.AddArc(rect, OvalStartAngle, OvalSweepAngle);
            surface.DrawPath(path, arcPaint);
        }
    }
}
