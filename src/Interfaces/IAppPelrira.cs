/*
 * Declares a Refit client in which each method sends one HTTP GET to a base address set wherever
 * the client is built. Listing calls return ApiPelriraColecao. The id overloads put the id into
 * {id} and return ApiPelriraItem. Banners instead deserializes a bare list. No route contains a
 * token placeholder, so Refit sends the token argument as a query parameter next to any fixed
 * query in the route.
 */
using TorreTia.Models;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorreTia.Interfaces;

public interface IAppPelrira
{
    [Get("/pontos")]
    Task<ApiPelriraColecao> Pontos(string token);

    [Get("/pontos/{id}")]
    Task<ApiPelriraItem> Pontos(string token, int id);

    /// <summary>
    /// The fields and the ascending start-time order are fixed in the route, so every caller gets
    /// the same trimmed, sorted listing.
    /// </summary>
    [Get("/eventos?fields=datahora_inicio,site&orderby=datahora_inicio&order=asc")]
    Task<ApiPelriraColecao> Eventos(string token);

    [Get("/eventos/{id}")]
    Task<ApiPelriraItem> Eventos(string token, int id);

    [Get("/espacos")]
    Task<ApiPelriraColecao> EspacosEventos(string token);

    [Get("/espacos/{id}")]
    Task<ApiPelriraItem> EspacosEventos(string token, int id);

    [Get("/hoteis-e-pousadas?orderby=nome&order=asc")]
    Task<ApiPelriraColecao> Hoteis(string token);

    [Get("/hoteis-e-pousadas/{id}")]
    Task<ApiPelriraItem> Hoteis(string token, int id);

    [Get("/restaurantes?orderby=nome&order=asc")]
    Task<ApiPelriraColecao> Restaurantes(string token);

    [Get("/restaurantes/{id}")]
    Task<ApiPelriraItem> Restaurantes(string token, int id);

    [Get("/comercios?orderby=nome&order=asc")]
    Task<ApiPelriraColecao> Comercio(string token);

    [Get("/comercios/{id}")]
    Task<ApiPelriraItem> Comercio(string token, int id);

    /// <summary>
    /// with_owner carries no value and goes out as a bare flag in the query string.
    /// </summary>
    [Get("/descontos?with_owner")]
    Task<ApiPelriraColecao> Descontos(string token);

    [Get("/descontos/{id}")]
    Task<ApiPelriraItem> Descontos(string token, int id);
    
    /// <summary>
    /// This uses the same endpoint and order as Restaurantes, with delivery=1 added as a filter.
    /// </summary>
    [Get("/restaurantes?orderby=nome&order=asc&delivery=1")]
    Task<ApiPelriraColecao> DeliveryRestaurantes(string token);

    [Get("/comercios?orderby=nome&order=asc&delivery=1")]
    Task<ApiPelriraColecao> DeliveryComercio(string token);

    [Get("/banners")]
    Task<List<Banner>> Banners(string token);
}
