/*
 * Drives the whole app through its screens, one test per task a user performs, all sharing the
 * single started app, API and data folder from the "Telefone" collection fixture. Most tests first
 * go back to the home page with no popups, then tap menu entries by their visible text and assert
 * on the rendered screen text or on the URLs the app asked to open. Some stop the API while an
 * action runs, to check what comes from the cached files and what falls back to placeholders or an
 * empty-list message. One hooks the loading popup's canvas and counts painted pixels to check its
 * animation.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.Maui;
using RGPopup.Maui.Services;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using TorreTia.Controls;
using TorreTia.Models;
using TorreTia.ViewModels;
using TorreTia.Views;

namespace TorreTia.Tests;

/// <summary>One test a job, driven through the screens as a person would.</summary>
[Collection("Telefone")]
public class TarefasTests(Telefone telefone)
{
    /// <summary>
    /// The notice shown when a link or content has no target; wherever it is expected, the tests
    /// also expect no URL to be opened.
    /// </summary>
    const string Indisponivel = "Infelizmente, este conteúdo não está disponível no momento.";

    [Fact]
    public async Task Inicio_usa_a_api_depois_o_cache_e_por_fim_os_marcadores()
    {
        // Both screens were captured once when the fixture started: first the notice page, then,
        // after "Prosseguir", the loading page with its canvas followed by the main page.
        Assert.StartsWith("== AvisoPage", telefone.PrimeiraTela);
        Assert.Matches(@"^== CarregandoPage: \n    \(canvas\)\n\n== MainPage", telefone.TelaInicial);
        Assert.Contains("banner-3-l.jpg", telefone.TelaInicial);
        Assert.DoesNotContain("banner-4-l.jpg", telefone.TelaInicial);
        Assert.Contains("Feira do Livro", telefone.TelaInicial);
        Assert.Contains("Cachoeira Alta (trilha)", telefone.TelaInicial);
        Assert.EndsWith("/paginas/artesanato", Configuracoes.UrlFeiraArtesanato);
        Assert.Equal(3, Configuracoes.Eventos.Count);
        Assert.Equal(3, Configuracoes.Destinos.Count);
        // A successful startup load writes all four JSON files into the data folder, and the
        // offline runs below read them back.
        foreach (var arquivo in new[] { "configuracao.json", "banners.json", "eventos.json", "destinos.json" })
            Assert.True(File.Exists(Path.Combine(telefone.Dados, "data", arquivo)), arquivo);

        await telefone.SemApi(() =>
        {
            // A service that takes the request and does not answer leaves the screen free.
            var mudo = new TcpListener(IPAddress.Loopback, new Uri(telefone.Url).Port);
            mudo.Start();
            var relogio = Stopwatch.StartNew();
            Carregar(() =>
            {
                var tempo = relogio.Elapsed;
                // The listener is closed before the wait for the load to finish.
                mudo.Stop();
                Assert.True(tempo < TimeSpan.FromSeconds(5), tempo.ToString());
            });
            // With the API silent, the three banners and the events come from the files cached by
            // the startup load.
            Assert.Equal(3, Configuracoes.Banners.Count);
            Assert.Equal("Feira do Livro", Configuracoes.Eventos[0].Nome);
            Assert.True(Configuracoes.ExibirBanners);

            // Removing the data folder removes the cache, so the next load must give exactly one
            // placeholder banner, event and destination, each with the no-image picture.
            Directory.Delete(Path.Combine(telefone.Dados, "data"), true);
            Carregar();
            Assert.Equal("sem_imagem.png", Assert.Single(Configuracoes.Banners).Image_L);
            Assert.Equal("sem_imagem.png", Assert.Single(Configuracoes.Eventos).Capa);
            Assert.Equal("sem_imagem.png", Assert.Single(Configuracoes.Destinos).Capa);
        });
    }

    /// <summary>
    /// Runs one load the way the loading page starts it, runs the optional callback right after the
    /// command returns, then waits up to ten seconds for the destinations to be set again, which
    /// marks the load as finished.
    /// </summary>
    void Carregar(Action enquantoCarrega = null)
    {
        // Without clearing it, the wait below would pass at once on the previous load's list.
        Configuracoes.Destinos = null;
        telefone.Aparelho.Na(() =>
        {
            new CarregandoPageViewModel().Appearing.Execute(null);
            return 0;
        });
        enquantoCarrega?.Invoke();
        Assert.True(SpinWait.SpinUntil(() => Configuracoes.Destinos != null, 10000));
    }

    [Fact]
    public void Carregador_desenha_o_arco_na_cor_da_tinta_so_enquanto_aparece()
    {
        telefone.Raiz();
        // Pixels are matched exactly against this colour, so only fully painted pixels count, not
        // blended edges.
        var tinta = Color.FromArgb("#17706E").ToSKColor();
        int pinturas = 0, naTinta = 0;
        telefone.Aparelho.Na(() =>
        {
            _ = LoadingView.Show();
            var popup = PopupNavigation.Instance.PopupStack.OfType<LoadingView>().Single();
            ((SKCanvasView)((LoaderView)((StackLayout)popup.Content).Children[0]).Content).PaintSurface += (s, e) =>
            {
                // Each frame is snapshotted and counted from the paint thread, hence the
                // interlocked counters and volatile reads.
                using var bitmap = SKBitmap.FromImage(e.Surface.Snapshot());
                Interlocked.Increment(ref pinturas);
                Interlocked.Add(ref naTinta, bitmap.Pixels.Count(p => p == tinta));
            };
            return 0;
        });
        // At least one frame must hold the tint colour within two seconds.
        Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref naTinta) > 0, 2000));

        telefone.Aparelho.Na(LoadingView.Hide);
        // The first pause lets a frame already under way finish; the count must then stay still
        // for 300 ms, so drawing stops once the popup is hidden.
        Thread.Sleep(200);
        var parado = Volatile.Read(ref pinturas);
        Thread.Sleep(300);
        Assert.Equal(parado, Volatile.Read(ref pinturas));

        // Showing the popup again must restart drawing, and hiding it afterwards leaves no popup
        // for later tests.
        telefone.Aparelho.Na(() => LoadingView.Show());
        Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref pinturas) > parado, 2000));
        telefone.Aparelho.Na(LoadingView.Hide);
    }

    [Fact]
    public async Task Cada_lista_le_o_seu_servico()
    {
        telefone.Raiz();
        // Each menu entry pairs a name its list must show with text it must not show, so each list
        // reads only its own service; for lodgings and sights, the name must end its line and the
        // part from the parenthesis on must be gone.
        var listas = new (string Menu, string Aparece, string NaoAparece)[]
        {
            ("Eventos", "Festival de Inverno", "Pico do Sol"),
            ("Restaurantes", "Bistrô da Praça", "Empório Rural"),
            ("Pousadas", "| Hotel Central\n", "(centro)"),
            ("Pontos", "| Torre do Relógio\n", "(1890)"),
            ("Comércio Local", "Artesanato Dona Maria", "Bistrô"),
            ("Espaços", "Centro de Convenções", "Bistrô"),
            ("Guias", "Ana Souza | Histórico", "Bistrô"),
            ("Destinos", "Lago Azul", "Bistrô"),
        };
        foreach (var (menu, aparece, naoAparece) in listas)
        {
            var tela = telefone.Menu(menu);
            Assert.Contains(aparece, tela);
            Assert.DoesNotContain(naoAparece, tela);
        }

        telefone.Raiz();
        // The delivery entry must list only delivery places, with these two on consecutive lines
        // in this order.
        var restaurantes = telefone.Tocar("Delivery - Bares e Restaurantes");
        Assert.Matches(@"\| Cantina Bella\n[^\n]*\| Zé do Pastel\n", restaurantes);
        Assert.DoesNotContain("Bistrô", restaurantes);
        Assert.DoesNotContain("Quiosque", restaurantes);
        telefone.Raiz();
        var comercio = telefone.Tocar("Delivery - Comércio Local");
        Assert.Contains("Empório Rural", comercio);
        Assert.DoesNotContain("Dona Maria", comercio);

        // A "(" at index 0 keeps the whole name.
        Assert.Contains("(Sem nome) Quiosque", telefone.Menu("Restaurantes"));

        // With the API stopped, the lodgings list shows the empty-content message.
        await telefone.SemApi(() => Assert.Contains("Nenhum conteúdo para ser exibido no momento", telefone.Menu("Pousadas")));
    }

    [Fact]
    public void Detalhe_abre_o_item_tocado_gira_as_imagens_e_confere_o_site()
    {
        telefone.Raiz();
        telefone.Menu("Restaurantes");
        var detalhe = telefone.Tocar("Zé do Pastel");
        Assert.StartsWith("== DetalhePage", detalhe);
        Assert.Contains("Rua Principal, 41", detalhe);
        Assert.Contains("Segunda a sexta", detalhe);
        Assert.Contains("24 horas", detalhe);
        // The open page's view model must hold the tapped item, id 41, and its image position must
        // reach 1 within six seconds.
        var modelo = telefone.Aparelho.Na(() => (DetalhePageViewModel)telefone.Aparelho.Pagina.BindingContext);
        Assert.Equal(41, modelo.Dados.Id);
        Assert.True(SpinWait.SpinUntil(() => modelo.PosicaoImagens == 1, 6000));

        // The site button and the first social button each open one URL; the second social button
        // shows the notice and opens nothing, and OK closes that popup.
        Assert.Equal(new[] { telefone.Url + "/paginas/pastel" }, telefone.Abertos(() => telefone.Tocar("(Site)")));
        Assert.Equal(new[] { telefone.Url + "/paginas/facebook-41" }, telefone.Abertos(() => telefone.Tocar("(&#xf09a;)")));
        Assert.Empty(telefone.Abertos(() => Assert.Contains(Indisponivel, telefone.Tocar("(&#xf16d;)"))));
        Assert.DoesNotContain("popup", telefone.Tocar("(OK)"));

        telefone.Tocar("&#xf060;");
        // Off the stack, the page's timer stops after at most one more turn.
        Thread.Sleep(4500);
        var posicao = modelo.PosicaoImagens;
        Assert.False(SpinWait.SpinUntil(() => modelo.PosicaoImagens != posicao, 4500));
        var outro = telefone.Tocar("Bistrô da Praça");
        Assert.Contains("Rua Principal, 42", outro);
        // This restaurant's site button opens nothing and shows the notice.
        Assert.Empty(telefone.Abertos(() => Assert.Contains(Indisponivel, telefone.Tocar("(Site)"))));
    }

    [Fact]
    public async Task Sobre_a_cidade_mostra_a_nossa_historia()
    {
        telefone.Raiz();
        var tela = telefone.Menu("Sobre a Cidade");
        Assert.StartsWith("== ConteudoHtmlPage: Nossa História", tela);
        Assert.Contains("A cidade nasceu ao redor da torre, em 1890.", tela);

        telefone.Raiz();
        // With the API stopped, the same menu entry shows the empty-content message.
        await telefone.SemApi(() => Assert.Contains("Nenhum conteúdo para ser exibido no momento", telefone.Menu("Sobre a Cidade")));
    }

    [Fact]
    public void Links_configurados_abrem_o_navegador_ou_o_aviso()
    {
        telefone.Raiz();
        // Each configured link opens exactly one URL under /paginas, named after the page.
        foreach (var (menu, pagina) in new[] { ("Roteiros", "roteiros"), ("Artesanato", "artesanato"), ("Vermelhinhas", "vermelhinhas") })
            Assert.Equal(new[] { $"{telefone.Url}/paginas/{pagina}" }, telefone.Abertos(() => telefone.Menu(menu)));

        // This entry opens nothing and shows the notice.
        Assert.Empty(telefone.Abertos(() => Assert.Contains(Indisponivel, telefone.Menu("Ônibus"))));
    }

    [Fact]
    public void Area_privativa_redes_sociais_e_fechar()
    {
        telefone.Raiz();
        Assert.Equal(new[] { "https://app.cidadeexemplo.example/" }, telefone.Abertos(() => telefone.Menu("Área Privativa")));
        var redes = telefone.Abertos(() =>
        {
            // The four social buttons in the menu must open the profile addresses in this order.
            foreach (var glifo in new[] { "&#xf09a;", "&#xf16d;", "&#xf099;", "&#xf167;" })
                telefone.Menu($"({glifo})");
        });
        Assert.Equal(new[]
        {
            "https://www.facebook.com/cidadeexemplo", "https://www.instagram.com/cidadeexemplo/",
            "https://twitter.com/cidadeexemplo", "https://www.youtube.com/user/cidadeexemplo",
        }, redes);

        telefone.Menu("Guias");
        var tela = telefone.Menu("Fechar");
        Assert.StartsWith("== MainPage", tela);
        // Closing from a list returns to the main page and moves the app's task to the background.
        Assert.True(telefone.Aparelho.Activity.TaskInBackground);
    }

    [Fact]
    public void Ocupado_descarta_o_segundo_toque_e_mostra_o_aviso_de_espera()
    {
        telefone.Raiz();
        telefone.Aparelho.Menu();
        telefone.Aparelho.Na(() =>
        {
            // The flyout groups are flattened to find the items by title, and both selections are
            // made back to back, like two quick taps.
            var grupos = ((IShellController)telefone.Shell).GenerateFlyoutGrouping().SelectMany(g => g).Cast<BaseShellItem>().ToList();
            ((IShellController)telefone.Shell).OnFlyoutItemSelected(grupos.First(i => i.Title == "Eventos"));
            ((IShellController)telefone.Shell).OnFlyoutItemSelected(grupos.First(i => i.Title == "Destinos"));
            return 0;
        });
        // The loading popup must appear while the first selection is still loading.
        Assert.True(SpinWait.SpinUntil(() => PopupNavigation.Instance.PopupStack.Any(p => p is LoadingView), 5000));

        // Only the first selection must land; afterwards the busy flag is cleared and the loading
        // popup is gone.
        var tela = telefone.Aparelho.Aguardar();
        Assert.StartsWith("== ListagemPage: Eventos", tela);
        Assert.False(telefone.Shell.Ocupado);
        Assert.DoesNotContain(PopupNavigation.Instance.PopupStack, p => p is LoadingView);
    }
}
