/*
 * Configuration values: a flag for showing banners plus four optional URL strings, each possibly
 * null.
 */
namespace TorreTia.Models;
public class Configuracao
{
    public bool ExibirBanners { get; set; }
    public string? UrlFeiraArtesanato { get; set; }
    public string? UrlRoteirosTuristicos { get; set; }
    public string? UrlHorariosOnibus { get; set; }
    public string? UrlVermelhinhas { get; set; }
}
