/*
 * Backs a detail page for one item fetched by id through the injected Method. A dispatcher timer
 * cycles PosicaoImagens through the item's images every four seconds. The appearing command loads
 * the item and sets the loading, data and empty-state flags, and the back command pops one page
 * while holding the shell's Ocupado flag. AbrirSite sends a HEAD request to the given URL and
 * opens it in the system browser only on a success status, otherwise showing a dialog.
 */
using TorreTia.Controls;
using TorreTia.Models;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;

namespace TorreTia.ViewModels;
public class DetalhePageViewModel : BaseViewModel
{
    #region Properties

    private bool carregando = true;
    public ICommand Voltar { get; protected set; }
    public ICommand AppearingCommand { get; protected set; }
    public ICommand AbrirSite { get; protected set; }
    public bool Carregando { get => carregando; set => SetProperty(ref carregando, value); }

    private bool exibirDados;
    public bool ExibirDados { get => exibirDados; set => SetProperty(ref exibirDados, value); }

    private bool semConteudo;
    public bool SemConteudo { get => semConteudo; set => SetProperty(ref semConteudo, value); }

    public Item dados;
    /// <summary>
    /// A failed reload leaves the previous item here, so ExibirDados can stay true after a later
    /// failure.
    /// </summary>
    public Item Dados { get => dados; set => SetProperty(ref dados, value); }

    /// <summary>
    /// Index into Dados.Images that the timer advances, starting at the first image.
    /// </summary>
    private int posicaoImagens = 0;
    public int PosicaoImagens { get => posicaoImagens; set => SetProperty(ref posicaoImagens, value); }

    #endregion

    /// <summary>
    /// Id is passed to Method on every appearance, so coming back to this page fetches the item
    /// again.
    /// </summary>
    public DetalhePageViewModel(string Title, Func<string, int, Task<ApiPelriraItem>> Method, int Id)
    {
        this.Title = Title;

        // muda o display da props PosicaoImagens de x em x
        Application.Current.Dispatcher.StartTimer(TimeSpan.FromSeconds(4), () =>
        {
            // Advances and wraps the image index, e.g. with 3 images it goes 0, 1, 2, 0; the timer
            // stops once this page has left the navigation stack.
            if (Dados != null && Dados.Images != null && Dados.Images.Count > 0)
            {
                PosicaoImagens = (PosicaoImagens + 1) % Dados.Images.Count;
            }
            // Runs on every tick, even before Dados has loaded; the null-conditional skips null
            // entries in the stack.
            return Application.Current.MainPage.Navigation.NavigationStack.Any(p => p?.BindingContext == this);
        });

        Voltar = new Command(
            async () =>
            {
                // While another navigation holds Ocupado, the back tap does nothing.
                if ((Shell.Current as AppShell).Ocupado)
                {
                    return;
                }
                (Shell.Current as AppShell).Ocupado = true;

                // navega de volta para a pagina inicial
                await Application.Current.MainPage.Navigation.PopAsync();
                (Shell.Current as AppShell).Ocupado = false;

            }
        );

        AppearingCommand = new Command(
            async () =>
            {
                Carregando = true;
                ExibirDados = false;
                // carrega os dados
                try
                {
                    var retorno = await Method("YOUR_API_KEY", Id);
                    // A null result or Item leaves Dados unchanged instead of clearing it.
                    if (retorno != null && retorno.Item != null)
                    {
                        Dados = retorno.Item;
                    }
                }
                catch (Exception)
                {

                }

                Carregando = false;
                // Depends only on Dados being set; for example, a failed first load gives false
                // and shows the empty state.
                ExibirDados = Dados != null;
                SemConteudo = !ExibirDados;
                // aguarda para liberar o ocupado
                Application.Current.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(50), () =>
                {
                    (Shell.Current as AppShell).Ocupado = false;
                });
            }
        );

        AbrirSite = new Command(
            async p =>
            {
                // The command parameter must be the URL string, and this cast runs outside the
                // try.
                string url = (string)p;
                bool disponivel = false;
                try
                {
                    // verifica se o site está acessivel
                    using (var httpClient = new HttpClient())
                    {
                        // HEAD fetches only headers, so availability is checked without
                        // downloading the page; any exception, such as a malformed URL or no
                        // network, leaves disponivel false.
                        var httpResponse = await httpClient.SendAsync(
                            new HttpRequestMessage(HttpMethod.Head, url)
                        );

                        // quando recebe retorna 200 pode executar a chamada
                        if (httpResponse.IsSuccessStatusCode)
                        {
                            // IsSuccessStatusCode is true for every 2xx status, not only 200.
                            disponivel = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // site não está acessível
                }

                // executa a ação caso esteja disponivel
                if (disponivel)
                {
                    await Browser.Default.OpenAsync(url);
                }
                else
                {
                    // Shown both when the request throws and when it returns a non-success status.
                    await DialogView.Open("Infelizmente, este conteúdo não está disponível no momento.", false);
                }
            }
        );
    }
}
