// Stand-in for the phone's screen: it starts the app as Android does, makes the Shell's current
// content appear as the Shell renderer does, and shows each screen as text, numbering what a
// finger can tap. Nothing here is the app's own logic.
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;
using Microsoft.Maui;
using RGPopup.Maui.Services;
using TorreTia;
using TorreTia.Controls;
using TorreTia.Views;

namespace Device;

public sealed class Aparelho
{
    readonly MainLooper looper = PlatformServices.Looper;
    readonly List<Action> toques = new();
    readonly List<Page> passagem = new();
    Page mostrada;
    Window janela;
    View rodape;

    public MainActivity Activity { get; private set; }

    /// <summary>What Android does at launch: the application's OnCreate, then the launcher activity's.</summary>
    public void Ligar()
    {
        var aplicacao = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        aplicacao.OnCreate();
        Activity = new MainActivity();
        Activity.OnCreate();
        looper.Run(() =>
        {
            janela = (Window)Activity.Window;
            janela.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Window.Page))
                    Conectar();
            };
            Conectar();
        });
    }

    void Conectar()
    {
        if (janela.Page is not Shell shell)
            return;
        rodape = null;
        shell.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(Shell.CurrentItem))
                CriarConteudo(shell);
        };
        shell.Navigated += (s, e) => CriarConteudo(shell);
        CriarConteudo(shell);
    }

    // Queued, as a renderer's layout pass is, so that the shell is in the window first.
    void CriarConteudo(Shell shell) => looper.Dispatch(() =>
    {
        if (shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController { Page: null } conteudo)
            passagem.Add(conteudo.GetOrCreateContent());
    });

    string Rascunho(Page pagina)
    {
        var tela = new StringBuilder(Cabecalho(pagina));
        Percorrer(pagina, tela, 1, false);
        return tela.AppendLine().ToString();
    }

    public Shell Shell => janela.Page as Shell;

    public Page Pagina => Shell is Shell shell ? shell.CurrentPage : janela.Page;

    /// <summary>Runs on the main thread and gives back what the function returns.</summary>
    public T Na<T>(Func<T> funcao)
    {
        T resultado = default;
        looper.Run(() => resultado = funcao());
        return resultado;
    }

    /// <summary>
    /// Opens the flyout at once, with no swipe or animation.
    /// </summary>
    public void Menu() => looper.Run(() => Shell?.FlyoutIsPresented = true);

    public void Tocar(int numero) => looper.Run(() => toques.ElementAtOrDefault(numero - 1)?.Invoke());

    /// <summary>Android's back button: the top popup, the open menu, the page, else the task goes to the background.</summary>
    public void Voltar() => looper.Run(() =>
    {
        if (PopupNavigation.Instance.PopupStack.LastOrDefault() is { } popup)
        {
            if (!popup.SendBackButtonPressed())
                PopupNavigation.Instance.RemovePageAsync(popup);
        }
        else if (Shell?.FlyoutIsPresented == true)
            Shell.FlyoutIsPresented = false;
        else if (!janela.Page.SendBackButtonPressed())
            Activity.MoveTaskToBack(true);
    });

    /// <summary>
    /// Waits until the app has settled (no busy overlay, nothing loading, the same screen three
    /// times in a row), at most the given time, and gives back the screen.
    /// </summary>
    public string Aguardar(int milissegundos = 15000)
    {
        var limite = DateTime.UtcNow.AddMilliseconds(milissegundos);
        string anterior = null;
        var iguais = 0;
        while (DateTime.UtcNow < limite && iguais < 3)
        {
            Thread.Sleep(100);
            var (tela, calmo) = Na(() => (Desenhar(), Calmo()));
            iguais = calmo && tela == anterior ? iguais + 1 : 0;
            anterior = tela;
        }
        // Pages shown on the way, such as the loading page, come first, as they were on screen.
        return Na(() =>
        {
            var caminho = string.Concat(passagem.Where(p => p != mostrada && p != Pagina).Distinct().Select(Rascunho));
            passagem.Clear();
            mostrada = Pagina;
            return caminho + Desenhar();
        });
    }

    bool Calmo() =>
        Pagina is not CarregandoPage
        && Shell is not AppShell { Ocupado: true }
        && !PopupNavigation.Instance.PopupStack.Any(p => p is LoadingView)
        && Pagina?.BindingContext?.GetType().GetProperty("Carregando")?.GetValue(Pagina.BindingContext) is not true;

    public string Desenhar()
    {
        toques.Clear();
        var tela = new StringBuilder();
        var popups = PopupNavigation.Instance.PopupStack;
        var pagina = Pagina;
        tela.Append(Cabecalho(pagina));

        if (Shell is Shell shell && shell.FlyoutIsPresented)
        {
            tela.AppendLine("-- menu");
            foreach (var grupo in ((IShellController)shell).GenerateFlyoutGrouping())
                foreach (var item in grupo)
                    Tocavel(tela, 1, (item as BaseShellItem)?.Title, () => ((IShellController)shell).OnFlyoutItemSelected(item), popups.Count == 0);
            rodape ??= CriarRodape(shell);
            Percorrer(rodape, tela, 1, popups.Count == 0);
        }
        else if (pagina != null)
            Percorrer(pagina, tela, 1, popups.Count == 0);

        foreach (var popup in popups)
        {
            tela.AppendLine($"-- popup {popup.GetType().Name}");
            Percorrer(popup, tela, 1, popup == popups[^1]);
        }
        return tela.ToString();
    }

    // The page's type and title; a page whose title is bound shows its view model's.
    static string Cabecalho(Page pagina)
    {
        var titulo = pagina?.Title is { Length: > 0 } t ? t : pagina?.BindingContext?.GetType().GetProperty("Title")?.GetValue(pagina.BindingContext);
        return $"== {pagina?.GetType().Name}: {titulo}{Environment.NewLine}";
    }

    static View CriarRodape(Shell shell)
    {
        var rodape = (View)shell.FlyoutFooterTemplate?.CreateContent();
        if (rodape != null)
            rodape.Parent = shell;
        return rodape;
    }

    void Tocavel(StringBuilder tela, int nivel, object texto, Action toque, bool ativo)
    {
        if (ativo)
        {
            toques.Add(toque);
            tela.AppendLine($"{new string(' ', nivel * 2)}[{toques.Count}] {texto}");
        }
        else
            tela.AppendLine($"{new string(' ', nivel * 2)}[ ] {texto}");
    }

    void Percorrer(Element elemento, StringBuilder tela, int nivel, bool ativo)
    {
        // Only IsVisible hides anything here; an element scrolled out of view or covered by
        // another still prints, which a real screen would not show.
        if (elemento is VisualElement { IsVisible: false })
            return;
        var recuo = new string(' ', nivel * 2);
        switch (elemento)
        {
            case Label label:
                var texto = label.Text ?? label.FormattedText?.ToString();
                if (label.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } gesto)
                    Tocavel(tela, nivel, Glifo(texto), () => gesto.Command?.Execute(gesto.CommandParameter), ativo);
                else if (!string.IsNullOrEmpty(texto))
                    tela.AppendLine(recuo + (label.TextType == TextType.Html ? SemTags(texto) : Glifo(texto)));
                return;
            case Button botao:
                Tocavel(tela, nivel, $"({Glifo(botao.Text)})", ((IButtonController)botao).SendClicked, ativo);
                return;
            // A canvas prints as one word, so nothing it painted is shown, unlike on a real
            // screen.
            case SkiaSharp.Views.Maui.Controls.SKCanvasView:
                tela.AppendLine($"{recuo}(canvas)");
                return;
            // Images are named by their source and are never loaded or decoded.
            case Image imagem:
                tela.AppendLine($"{recuo}image: {Fonte(imagem.Source)}");
                return;
            case WebView web:
                // A web view shows its HTML as plain text with the tags removed, or just its URL;
                // no page is fetched or rendered, unlike a real WebView.
                tela.AppendLine(recuo + SemTags((web.Source as HtmlWebViewSource)?.Html ?? (web.Source as UrlWebViewSource)?.Url));
                return;
            case ItemsView lista:
                var posicao = (lista as CarouselView)?.Position;
                var indice = 0;
                // Every item of the list is drawn, each from a newly made template view, whereas a
                // real CollectionView or CarouselView makes only the rows in sight and reuses
                // them.
                foreach (var item in lista.ItemsSource ?? Array.Empty<object>())
                {
                    var modelo = lista.ItemTemplate is DataTemplateSelector seletor ? seletor.SelectTemplate(item, lista) : lista.ItemTemplate;
                    var linha = new StringBuilder();
                    if (modelo?.CreateContent() is View vista)
                    {
                        vista.BindingContext = item;
                        vista.Parent = lista;
                        Percorrer(vista, linha, nivel + 1, false);
                    }
                    var conteudo = string.Join(" | ", linha.ToString().Replace("[ ] ", "").Split(Environment.NewLine).Select(l => l.Trim()).Where(l => l.Length > 0));
                    if (lista is SelectableItemsView { SelectionMode: not SelectionMode.None } selecionavel)
                        Tocavel(tela, nivel, conteudo, () => selecionavel.SelectedItem = item, ativo);
                    else
                        tela.AppendLine($"{recuo}{(indice == posicao ? "*" : "-")} {conteudo}");
                    indice++;
                }
                return;
        }
        foreach (var filho in ((IVisualTreeElement)elemento).GetVisualChildren().OfType<Element>())
            Percorrer(filho, tela, nivel + (elemento is Page ? 0 : 1), ativo);
    }

    // An icon font's glyph has no letter to print: its code stands for it.
    static string Glifo(string texto) =>
        texto?.Length == 1 && texto[0] is >= '\ue000' and <= '\uf8ff' ? $"&#x{(int)texto[0]:x};" : texto;

    static string Fonte(ImageSource fonte) => fonte switch
    {
        UriImageSource uri => uri.Uri?.ToString(),
        FileImageSource arquivo => arquivo.File,
        null => "(none)",
        _ => $"({fonte.GetType().Name})",
    };

    /// <summary>
    /// Tags become spaces and runs of whitespace collapse to one; entities such as &amp;amp; stay
    /// as written, unlike on a rendered page.
    /// </summary>
    static string SemTags(string html) =>
        html == null ? "" : Regex.Replace(Regex.Replace(html, "<[^>]+>", " "), @"\s+", " ").Trim();
}
