/*
 * Exposes one command that replaces the application's main page with a new AppShell, so the
 * current page is discarded rather than stacked under it.
 */
using TorreTia.Models;
using TorreTia.Services;
using System.Text.Json;
using System.Windows.Input;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Networking;
using TorreTia.Controls;

namespace TorreTia.ViewModels;
public class AvisoPageViewModel : BaseViewModel
{
    #region Properties
    public ICommand ProsseguirCommand { get; protected set; }
    #endregion

    public AvisoPageViewModel()
    {
        ProsseguirCommand = new Command(
            () =>
            {
                // navega para a tela principal
                Application.Current.MainPage = new AppShell();
            }
        );
    }
}
