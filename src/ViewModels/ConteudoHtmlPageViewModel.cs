/*
 * Backs a page that shows one remote item's HTML description in a web view. The appearing command
 * calls the injected Method, wraps the item's Descricao_T in a minimal HTML document whose meta
 * tags fix the zoom scale and turn off phone-number detection, and sets the loading, content and
 * empty-state flags. The back command pops to the navigation root, and the shell's Ocupado flag
 * makes overlapping taps do nothing.
 */
using TorreTia.Controls;
using TorreTia.Models;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace TorreTia.ViewModels;
public class ConteudoHtmlPageViewModel : BaseViewModel
{
    #region Properties

    private bool carregando = true;
    public ICommand Voltar { get; protected set; }
    public ICommand AppearingCommand { get; protected set; }
    public bool Carregando { get => carregando; set => SetProperty(ref carregando, value); }

    private bool exibirConteudo;
    public bool ExibirConteudo { get => exibirConteudo; set => SetProperty(ref exibirConteudo, value); }

    private bool semConteudo;
    public bool SemConteudo { get => semConteudo; set => SetProperty(ref semConteudo, value); }

    private HtmlWebViewSource conteudo;
    public HtmlWebViewSource Conteudo { get => conteudo; set => SetProperty(ref conteudo, value); }

    #endregion

    /// <summary>
    /// Method receives the key string and returns the item; it is only captured by the command, so
    /// no request runs until the page appears.
    /// </summary>
    public ConteudoHtmlPageViewModel(string Title, Func<string, Task<ApiPelriraItem>> Method)
    {
        this.Title = Title;

        Voltar = new Command(
            async () =>
            {
                // Ocupado lives on the shared shell, so a back tap made while another navigation
                // holds it is dropped.
                if ((Shell.Current as AppShell).Ocupado)
                {
                    return;
                }
                (Shell.Current as AppShell).Ocupado = true;

                // navega de volta para a pagina inicial
                await Application.Current.MainPage.Navigation.PopToRootAsync();

                (Shell.Current as AppShell).Ocupado = false;
            }
        );

        AppearingCommand = new Command(
            async () =>
            {
                Carregando = true;
                ExibirConteudo = false;
                // carrega os dados
                string conteudo = "";
                try
                {
                    // If Method throws or returns a null result or Item, the exception is
                    // swallowed before assignment and conteudo stays empty; a null Descricao_T
                    // still gives a non-empty page with an empty body.
                    conteudo = "<html>\r\n" +
                        "<header>\r\n" +
                        "<meta name=\"viewport\" content=\"initial-scale=1, maximum-scale=1\">\r\n" +
                        "<meta name=\"format-detection\" content=\"telephone=no\">\r\n" +
                        "</header>\r\n" +
                        "<body>\r\n" +
                        (await Method("YOUR_API_KEY")).Item.Descricao_T + "\r\n" +
                        "</body>\r\n" +
                        "</html>";

                    Conteudo = new HtmlWebViewSource()
                    {
                        Html = conteudo
                    };
                }
                catch (Exception)
                {

                }

                Carregando = false;
                // Content counts as shown whenever the HTML string was built, and Ocupado is
                // released whether or not loading succeeded.
                ExibirConteudo = !string.IsNullOrEmpty(conteudo);
                SemConteudo = !ExibirConteudo;
                (Shell.Current as AppShell).Ocupado = false;
            }
        );
    }
}
