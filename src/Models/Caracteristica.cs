/*
 * Pairs a label with an icon given as SVG markup text, and renders that markup on demand into a
 * PNG-backed ImageSource. The Image getter encodes Icone as UTF-8 and loads it through Svg.Skia
 * via Carregar. It then draws the resulting picture to PNG bytes and returns an ImageSource over
 * them. Image is excluded from JSON, so only Icone and Label are serialized.
 */
using SkiaSharp;
using Svg.Skia;
using System.Text.Json.Serialization;

namespace TorreTia.Models;
public class Caracteristica
{
    public string? Icone { get; set; }
    public string? Label { get; set; }

    [JsonIgnore]
    public ImageSource? Image
    {
        // Nothing is cached: every read parses the SVG and renders the PNG again, so keep the
        // returned value instead of reading the property repeatedly.
        get
        {
            if (!String.IsNullOrEmpty(Icone))
            {
                using (var imageStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Icone)))
                {
                    using (var svgImg = new SKSvg())
                    {

                        // An empty Icone, markup that is not well-formed XML, or a null load
                        // result all make the getter return null.
                        if (Carregar(svgImg, imageStream) is not null)
                        {

                            MemoryStream skStreamImage = new();
                            // Renders at scale 1 on both axes with quality 100 over
                            // SKColors.Empty, a fully transparent background.
                            svgImg.Picture?.ToImage(
                                    skStreamImage,
                                    SKColors.Empty,
                                    SKEncodedImageFormat.Png,
                                    100,
                                    1,
                                    1,
                                    SKImageInfo.PlatformColorType,
                                    SKAlphaType.Unpremul,
                                    SKColorSpace.CreateRgb(SKColorSpaceTransferFn.Srgb, SKColorSpaceXyz.Srgb));
                            skStreamImage.Seek(0, SeekOrigin.Begin);

                            // The bytes are copied out of the render stream, and each load of the
                            // image reads them through a new stream.
                            byte[] imagem = skStreamImage.ToArray();
                            return ImageSource.FromStream(() => new MemoryStream(imagem));

                        }
                    }

                }
            }
            return null;
        }
    }

    /// <summary>
    /// Svg.Skia throws on markup that is not well-formed XML; that counts as unloadable too.
    /// </summary>
    static SKPicture? Carregar(SKSvg svgImg, Stream imageStream)
    {
        // Only XmlException is caught; any other exception from Load reaches whoever read Image.
        try
        {
            return svgImg.Load(imageStream);
        }
        catch (System.Xml.XmlException)
        {
            return null;
        }
    }
}
