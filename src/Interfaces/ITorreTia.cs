/*
 * Declares a second Refit client with the same pattern: each call is a GET, the token goes out as
 * a query parameter, lists return ApiPelriraColecao and id overloads return ApiPelriraItem.
 */
using TorreTia.Models;
using Refit;
using System.Threading.Tasks;

namespace TorreTia.Interfaces;

public interface ITorreTia
{
    [Get("/configuracoes")]
    Task<ApiPelriraConfiguracao> Configuracoes(string token);

    /// <summary>
    /// Single-page resources take no id and come back as one item.
    /// </summary>
    [Get("/nossa-historia")]
    Task<ApiPelriraItem> NossaHistoria(string token);

    [Get("/viver-aqui")]
    Task<ApiPelriraItem> ViverAqui(string token);

    [Get("/guias?orderby=nome&order=asc&fields=categoria")]
    Task<ApiPelriraColecao> Guias(string token);

    [Get("/guias/{id}")]
    Task<ApiPelriraItem> Guias(string token, int id);

    [Get("/roteiros?orderby=nome&order=asc")]
    Task<ApiPelriraColecao> Roteiros(string token);

    [Get("/roteiros/{id}")]
    Task<ApiPelriraItem> Roteiros(string token, int id);

    [Get("/destinos?orderby=nome&order=asc")]
    Task<ApiPelriraColecao> Destinos(string token);

    [Get("/destinos/{id}")]
    Task<ApiPelriraItem> Destinos(string token, int id);

    /// <summary>
    /// This uses the same endpoint and order as Destinos, narrowed by destaque=1.
    /// </summary>
    [Get("/destinos?orderby=nome&order=asc&destaque=1")]
    Task<ApiPelriraColecao> PrincipaisDestinos(string token);
}
