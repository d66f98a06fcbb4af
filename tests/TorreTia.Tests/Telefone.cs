using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Device;
using Microsoft.AspNetCore.Builder;
using Microsoft.Maui;
using RGPopup.Maui.Services;
using TorreTia;

namespace TorreTia.Tests;

/// <summary>
/// The app on the phone stand-in, started once as Android starts it, with the API stand-in on a
/// free loopback port and the settings pointing the app at it.
/// </summary>
public sealed class Telefone : IAsyncLifetime
{
    public Aparelho Aparelho { get; } = new();
    public string Url { get; private set; }
    public string Dados { get; } = Path.Combine(Path.GetTempPath(), "torretia-tests-" + Guid.NewGuid().ToString("N"));
    public string PrimeiraTela { get; private set; }
    public string TelaInicial { get; private set; }
    WebApplication api;

    public async Task InitializeAsync()
    {
        var ouvinte = new TcpListener(IPAddress.Loopback, 0);
        ouvinte.Start();
        Url = $"http://127.0.0.1:{((IPEndPoint)ouvinte.LocalEndpoint).Port}";
        ouvinte.Stop();
        Environment.SetEnvironmentVariable("APPPELRIRA_API_URL", Url + "/api/v1");
        Environment.SetEnvironmentVariable("TORRETIA_API_URL", Url + "/api/1.0");
        Environment.SetEnvironmentVariable("TORRETIA_DATA_DIR", Dados);
        await LigarApi();

        Aparelho.Ligar();
        PrimeiraTela = Aparelho.Aguardar();
        TelaInicial = Tocar("Prosseguir");
    }

    public async Task DisposeAsync() => await DesligarApi();

    public async Task LigarApi()
    {
        api = Api.Servidor.Criar(new[] { "--urls", Url });
        await api.StartAsync();
    }

    public async Task DesligarApi()
    {
        await api.StopAsync();
        await api.DisposeAsync();
    }

    /// <summary>Runs the action with the API stopped, then starts it again.</summary>
    public async Task SemApi(Action acao)
    {
        await DesligarApi();
        try
        {
            acao();
        }
        finally
        {
            await LigarApi();
        }
    }

    public AppShell Shell => (AppShell)Aparelho.Shell;

    /// <summary>Taps the numbered element whose line holds the text, as a finger would, and gives back the settled screen.</summary>
    public string Tocar(string texto)
    {
        var tela = Aparelho.Na(Aparelho.Desenhar);
        var linha = Regex.Match(tela, @"\[(\d+)\] [^\n]*" + Regex.Escape(texto));
        Assert.True(linha.Success, $"no '{texto}' to tap on:\n{tela}");
        Aparelho.Tocar(int.Parse(linha.Groups[1].Value));
        return Aparelho.Aguardar();
    }

    public string Menu(string item)
    {
        Aparelho.Menu();
        return Tocar(item);
    }

    /// <summary>Back to the home page with no popup, as each test starts.</summary>
    public string Raiz()
    {
        Aparelho.Na(() =>
        {
            foreach (var popup in PopupNavigation.Instance.PopupStack)
                PopupNavigation.Instance.RemovePageAsync(popup);
            Shell.FlyoutIsPresented = false;
            return Shell.Navigation.PopToRootAsync();
        });
        return Aparelho.Aguardar();
    }

    /// <summary>The URLs opened from now on while the action runs.</summary>
    public List<string> Abertos(Action acao)
    {
        var antes = PlatformServices.OpenedUrls.Count;
        acao();
        return PlatformServices.OpenedUrls.Skip(antes).ToList();
    }
}

[CollectionDefinition("Telefone")]
public class ColecaoTelefone : ICollectionFixture<Telefone> { }
