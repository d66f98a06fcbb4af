/*
 * Runs the startup load once per view model instance, fetching configuration, banners, events and
 * main destinations in that order. Each result goes into the static Configuracoes holder and is
 * cached as JSON in a data folder under the app data directory. If the remote call or any later
 * line in a step throws, that step reads its cached file instead. For banners, events and
 * destinations, a one-item placeholder is used when no cache exists; configuration has no
 * placeholder, so Configuracoes keeps whatever it held before. Only after all four steps does it
 * navigate to the //MainPage route, whether each step used live, cached or placeholder data.
 */
using TorreTia.Models;
using TorreTia.Services;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System;
using System.Windows.Input;
using Microsoft.Maui.Storage;
using System.Linq;

namespace TorreTia.ViewModels;
public class CarregandoPageViewModel : BaseViewModel
{
    #region Properties
    /// <summary>
    /// Bound to the page's appearing event; the command only forwards to OnAppearing, whose flag
    /// decides whether anything runs.
    /// </summary>
    public ICommand Appearing { get; protected set; }
    #endregion

    public CarregandoPageViewModel()
    {
        Appearing = new Command(
            () =>
            {
                OnAppearing();
            }
        );
    }

    /// <summary>
    /// Never reset, so returning to this page does not reload the data or navigate again.
    /// </summary>
    private bool iniciado = false;

    /// <summary>
    /// The command does not await this method, but each await inside it keeps the four loads
    /// strictly sequential rather than parallel.
    /// </summary>
    private async void OnAppearing()
    {
        if (iniciado)
        {
            return;
        }
        // The flag is set before the first await, so a second appearance while loading is still in
        // progress is also ignored.
        iniciado = true;

        // caminho do arquivo onde os dados serão salvos 
        Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "data"));
        // All cache files live in this data folder, which is created first so the writes below do
        // not fail on a first run.
        string pathFile = Path.Combine(FileSystem.AppDataDirectory, "data", "configuracao.json");

        try
        {
            // Any failure surfaces here and is caught below, including a null Configuracao.
            var conf = await RestServiceTorreTia.Service.Configuracoes("YOUR_API_KEY");
            // Values are applied before the file is written, so if only the write fails, the catch
            // then overwrites these fresh values with the older cached file if one exists.
            Configuracoes.ExibirBanners = conf.Configuracao.ExibirBanners;
            Configuracoes.UrlFeiraArtesanato = conf.Configuracao.UrlFeiraArtesanato;
            Configuracoes.UrlRoteirosTuristicos = conf.Configuracao.UrlRoteirosTuristicos;
            Configuracoes.UrlHorariosOnibus = conf.Configuracao.UrlHorariosOnibus;
            Configuracoes.UrlVermelhinhas = conf.Configuracao.UrlVermelhinhas;

            // configuracoes
            File.WriteAllText(
                    pathFile,
                    JsonSerializer.Serialize(conf.Configuracao)
                );
        }
        catch
        {
            // caso ocorra algum erro usa os dados locais
            if (File.Exists(pathFile))
            {
                // Reads back the same shape the try wrote, since it serialized conf.Configuracao
                // rather than the whole response.
                Configuracao conf = JsonSerializer.Deserialize<Configuracao>(File.ReadAllText(pathFile));
                Configuracoes.ExibirBanners = conf.ExibirBanners;
                Configuracoes.UrlFeiraArtesanato = conf.UrlFeiraArtesanato;
                Configuracoes.UrlRoteirosTuristicos = conf.UrlRoteirosTuristicos;
                Configuracoes.UrlHorariosOnibus = conf.UrlHorariosOnibus;
                Configuracoes.UrlVermelhinhas = conf.UrlVermelhinhas;
            }
        }

        // carregar banners
        pathFile = Path.Combine(FileSystem.AppDataDirectory, "data", "banners.json");
        try
        {
            // Only the first three banners are kept; for example, five returned banners become
            // three, and that trimmed list is what gets cached.
            Configuracoes.Banners = (await RestServiceAppPelrira.Service.Banners("YOUR_API_KEY"))
                .Take(3)
                .ToList()
                ;

            // banners
            File.WriteAllText(
                    pathFile,
                    JsonSerializer.Serialize(Configuracoes.Banners)
                );
        }
        catch
        {
            // caso ocorra algum erro usa os dados locais
            if (File.Exists(pathFile))
            {
                // The cache already holds the trimmed list, so no Take is needed here.
                Configuracoes.Banners = JsonSerializer.Deserialize<List<Banner>>(File.ReadAllText(pathFile));
            }
            else
            {
                // With neither a response nor a cache, a single placeholder banner pointing at a
                // bundled image keeps the list non-empty.
                Configuracoes.Banners = new List<Banner>() { new Banner() { Image_L = "sem_imagem.png" } };
            }
        }

        // carregar eventos
        pathFile = Path.Combine(FileSystem.AppDataDirectory, "data", "eventos.json");
        try
        {
            // A null response or a null Collection makes Take throw, which sends this step to the
            // cache path.
            Configuracoes.Eventos = (await RestServiceAppPelrira.Service.Eventos("YOUR_API_KEY")).Collection
                .Take(3)
                .ToList()
                ;

            // eventos
            File.WriteAllText(
                    pathFile,
                    JsonSerializer.Serialize(Configuracoes.Eventos)
                );
        }
        catch
        {
            // caso ocorra algum erro usa os dados locais
            if (File.Exists(pathFile))
            {
                Configuracoes.Eventos = JsonSerializer.Deserialize<List<ItemColecao>>(File.ReadAllText(pathFile));
            }
            else
            {
                Configuracoes.Eventos = new List<ItemColecao>() { new ItemColecao() { Capa = "sem_imagem.png" } };
            }
        }

        // carregar destinos turisticos
        pathFile = Path.Combine(FileSystem.AppDataDirectory, "data", "destinos.json");
        try
        {
            // Destinations come from RestServiceTorreTia, unlike banners and events, but follow
            // the same fetch, keep three, cache and fallback pattern.
            Configuracoes.Destinos = (await RestServiceTorreTia.Service.PrincipaisDestinos("YOUR_API_KEY")).Collection
                .Take(3)
                .ToList()
                ;
            // destinos
            File.WriteAllText(
                    pathFile,
                    JsonSerializer.Serialize(Configuracoes.Destinos)
                );
        }
        catch
        {
            // caso ocorra algum erro usa os dados locais
            if (File.Exists(pathFile))
            {
                Configuracoes.Destinos = JsonSerializer.Deserialize<List<ItemColecao>>(File.ReadAllText(pathFile));
            }
            else
            {
                Configuracoes.Destinos = new List<ItemColecao>() { new ItemColecao() { Capa = "sem_imagem.png" } };
            }
        }

        // finalizado navega para a principal
        await Shell.Current.GoToAsync("//MainPage");
    }
}
