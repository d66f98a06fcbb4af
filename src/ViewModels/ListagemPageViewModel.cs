/*
 * Backs a list page that loads a collection through ListMethod on first appearance, trims each
 * name at its first parenthesis, and sets the loading, list and empty-state flags. Selecting an
 * item highlights it and pushes a DetalhePage for that item's id using the stored detail method.
 * About 50 ms later, the highlight and the selection are both cleared. The shell's Ocupado flag
 * serialises navigation: back and item taps do nothing while it is set, and the load releases it
 * shortly after finishing.
 */
using TorreTia.Models;
using TorreTia.Views;
using Microsoft.Maui.Dispatching;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace TorreTia.ViewModels;
public class ListagemPageViewModel : BaseViewModel
{
    #region Properties

    private bool carregando = true;
    public ICommand Voltar { get; protected set; }
    public ICommand AppearingCommand { get; protected set; }
    public ICommand AbrirDetalhes { get; protected set; }
    public bool Carregando { get => carregando; set => SetProperty(ref carregando, value); }

    private bool exibirLista;
    public bool ExibirLista { get => exibirLista; set => SetProperty(ref exibirLista, value); }

    private bool semConteudo;
    public bool SemConteudo { get => semConteudo; set => SetProperty(ref semConteudo, value); }
    private List<ItemColecao> lista;
    public List<ItemColecao> Lista { get => lista; set => SetProperty(ref lista, value); }

    private ItemColecao selectedItem;
    public ItemColecao SelectedItem
    {
        get
        {
            return selectedItem;
        }
        set
        {
            // Null is the reset value set by the delayed callback below; it is only stored, with
            // no highlighting or navigation.
            if (value != null)
            {
                // Clears every item's highlight first, so only the chosen one stays marked.
                foreach (var o in lista)
                {
                    o.Selecionado = false;
                }
                value.Selecionado = true;

                // Without a detail method, the item is only highlighted briefly and no page opens.
                if (detailMethod != null)
                {
                    // Ocupado is set before the push and cleared by the detail page after it
                    // loads; a tap while it is set opens nothing.
                    Application.Current.Dispatcher.DispatchAsync(async () =>
                    {
                        if ((Shell.Current as AppShell).Ocupado)
                        {
                            return;
                        }
                        (Shell.Current as AppShell).Ocupado = true;
                        // navega para pagina designada pelo usuario
                        await Application.Current.MainPage.Navigation.PushAsync(
                            new DetalhePage(Title, detailMethod, value.Id)
                        );
                    });
                }

                // aguarda para exibir o selecionado e depois zera
                Application.Current.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(50), () =>
                {
                    // Setting SelectedItem to null re-enters this setter with null, which only
                    // stores it, so the same item can be tapped again.
                    value.Selecionado = false;
                    SelectedItem = null;
                });
            }
            // The value is stored now, before the queued callbacks run later on the dispatcher.
            SetProperty(ref selectedItem, value);

        }
    }

    /// <summary>
    /// Passed unchanged to each DetalhePage; null turns off navigation on selection.
    /// </summary>
    private Func<string, int, Task<ApiPelriraItem>> detailMethod;
    #endregion

    public ListagemPageViewModel(string Title, Func<string, Task<ApiPelriraColecao>> ListMethod, Func<string, int, Task<ApiPelriraItem>> DetailMethod)
    {
        this.Title = Title;
        detailMethod = DetailMethod;

        Voltar = new Command(
            async () =>
            {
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
                // On failure Lista becomes an empty list rather than null, so once this has run,
                // even an empty result is never fetched again by this instance.
                if (Lista != null)
                {
                    // já foi carregado retorna
                    return;
                }

                Carregando = true;
                ExibirLista = false;
                // carrega os dados
                var lista = new List<ItemColecao>();
                // Stays null if ListMethod throws, which produces an empty list and the empty
                // state.
                ApiPelriraColecao itens = null;
                try
                {
                    itens = await ListMethod("YOUR_API_KEY");
                }
                catch (Exception)
                {

                }
                if (itens != null && itens.Collection != null)
                {
                    foreach (var o in itens.Collection)
                    {
                        // Only a parenthesis after the first character trims the name: "Praia
                        // (centro)" becomes "Praia " with its trailing space, while "(x) Praia" is
                        // kept because IndexOf returns 0.
                        if (o.Nome.IndexOf("(") > 0)
                        {
                            o.Nome = o.Nome.Substring(0, o.Nome.IndexOf("("));
                        }
                        lista.Add(o);
                    }
                }
                Lista = lista;
                Carregando = false;
                // ExibirLista and SemConteudo are always opposites, both derived from whether any
                // item was added.
                ExibirLista = lista.Any();
                SemConteudo = !ExibirLista;
                // aguarda para liberar o ocupado
                Application.Current.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(50), () =>
                {
                    (Shell.Current as AppShell).Ocupado = false;
                });
            }
        );
    }
}
