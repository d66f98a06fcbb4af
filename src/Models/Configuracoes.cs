namespace TorreTia.Models;
/// <summary>
/// What CarregandoPageViewModel loads at start, kept for the whole run: the settings from the
/// service and the banners, events and main destinations of the home page.
/// </summary>
public static class Configuracoes
{
    public static bool ExibirBanners { get; set; }
    public static string? UrlFeiraArtesanato { get; set; }
    public static string? UrlRoteirosTuristicos { get; set; }
    public static string? UrlHorariosOnibus { get; set; }
    public static string? UrlVermelhinhas { get; set; }
    public static List<Banner>? Banners { get; set; }
    public static List<ItemColecao>? Eventos { get; set; }
    public static List<ItemColecao>? Destinos { get; set; }
}
