/*
 * Checks the small rules the screens rely on, with no phone or API running: which icon class gives
 * which font glyph, that a feature icon becomes a PNG only from valid SVG markup, how the item
 * template selector picks by its selected index, and which URLs Refit builds. The Refit check
 * sends requests through the recording handler nested at the end, which keeps each request and
 * answers it with an empty JSON object, so nothing goes out to a network.
 */
using Refit;
using TorreTia.Controls;
using TorreTia.Interfaces;
using TorreTia.Models;

namespace TorreTia.Tests;

/// <summary>The rules that the jobs rest on.</summary>
public class RegrasTests
{
    /// <summary>
    /// Each row pairs a class string with the exact glyph expected; the last row pins the fallback,
    /// where a class outside the listed ones gives "?".
    /// </summary>
    [Theory]
    [InlineData("fab fa-facebook", "\uf09a")]
    [InlineData("fab fa-facebook-square", "\uf082")]
    [InlineData("fab fa-instagram", "\uf16d")]
    [InlineData("fab fa-square-instagram", "\ue055")]
    [InlineData("fab fa-twitter", "\uf099")]
    [InlineData("fab fa-square-twitter", "\uf081")]
    [InlineData("fab fa-youtube", "\uf167")]
    [InlineData("fab fa-square-youtube", "\uf431")]
    [InlineData("fab fa-x-twitter", "\ue61b")]
    [InlineData("fab fa-square-x-twitter", "\ue61a")]
    [InlineData("fab fa-tiktok", "?")]
    public void Rede_da_o_glifo_da_classe(string icone, string glifo) =>
        Assert.Equal(glifo, new Rede { Icone = icone }.Image);

    [Fact]
    public void Caracteristica_desenha_so_svg_valido()
    {
        // A 16 by 16 SVG circle must come back as a StreamImageSource whose stream starts with the
        // four-byte PNG signature.
        var imagem = new Caracteristica { Icone = "<svg xmlns='http://www.w3.org/2000/svg' width='16' height='16'><circle cx='8' cy='8' r='6' fill='red'/></svg>" }.Image;
        using var png = ((StreamImageSource)imagem).Stream(CancellationToken.None).Result;
        var cabecalho = new byte[4];
        // ReadExactly throws on a stream shorter than four bytes, so an empty stream fails here
        // instead of being compared as zeros.
        png.ReadExactly(cabecalho);
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, cabecalho);

        // Empty text and broken markup must both give no image at all.
        Assert.Null(new Caracteristica { Icone = "" }.Image);
        Assert.Null(new Caracteristica { Icone = "<svg nao é svg" }.Image);
    }

    [Fact]
    public void Seletor_escolhe_pelo_indice()
    {
        var seletor = new ItemDataTemplateSelector { Padrao = new DataTemplate(), ComCategoria = new DataTemplate(), ComData = new DataTemplate() };
        // Indexes 1 and 2 pick the category and date templates; 0, a negative index and one past
        // the end all fall back to the default.
        foreach (var (indice, esperado) in new[] { (1, seletor.ComCategoria), (2, seletor.ComData), (0, seletor.Padrao), (-1, seletor.Padrao), (3, seletor.Padrao) })
        {
            seletor.SelectedIndex = indice;
            // Assert.Same checks the very instance set above, so a selector that built a new
            // template would fail.
            Assert.Same(esperado, seletor.SelectTemplate(new ItemColecao(), null));
        }
    }

    [Fact]
    public async Task Refit_usa_o_cliente_gerado_e_manda_o_token_na_query()
    {
        var pedidos = new List<HttpRequestMessage>();
        // The base address already carries the /api/v1 path, and the routes must be appended after
        // it, as the URLs below show.
        var http = new HttpClient(new Gravador(pedidos)) { BaseAddress = new Uri("http://servico.test/api/v1") };

        var portal = RestService.For<IAppPelrira>(http);
        var guia = RestService.For<ITorreTia>(http);
        // The full type names show that Refit used its generated implementation for each
        // interface.
        Assert.Equal("Refit.Implementation.GeneratedTorreTia+TorreTiaInterfacesIAppPelrira", portal.GetType().FullName);
        Assert.Equal("Refit.Implementation.GeneratedTorreTia+TorreTiaInterfacesITorreTia", guia.GetType().FullName);

        await portal.Restaurantes("chave", 7);
        await portal.DeliveryRestaurantes("chave");
        // The token goes last in the query, after the id path segment 7, and after the fixed
        // ordering and delivery parameters in the second call.
        Assert.Equal("http://servico.test/api/v1/restaurantes/7?token=chave", pedidos[0].RequestUri.ToString());
        Assert.Equal("http://servico.test/api/v1/restaurantes?orderby=nome&order=asc&delivery=1&token=chave", pedidos[1].RequestUri.ToString());
    }

    /// <summary>
    /// Keeps each request in the shared list and answers 200 with "{}", so the calls complete
    /// without a server.
    /// </summary>
    sealed class Gravador(List<HttpRequestMessage> pedidos) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            pedidos.Add(request);
            return Task.FromResult(new HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = new StringContent("{}") });
        }
    }
}
