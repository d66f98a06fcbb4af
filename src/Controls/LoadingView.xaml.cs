/*
 * Shows a single shared popup page with a message while work runs, then removes it. Show and Hide
 * check the popup stack, so repeated calls neither push the page twice nor remove it when it is
 * absent.
 */
namespace TorreTia.Controls;

public partial class LoadingView : RGPopup.Maui.Pages.PopupPage
{
    private static LoadingView _instancia;

    public LoadingView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returning true swallows the back button, so the user cannot dismiss the popup.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        return true;
    }

    public static async Task Show(string Texto = "")
    {
        if (_instancia == null)
            _instancia = new LoadingView();

        _instancia.Texto.Text = Texto;

        if (!RGPopup.Maui.Services.PopupNavigation.Instance.PopupStack.Any(b => b == _instancia))
            await RGPopup.Maui.Services.PopupNavigation.Instance.PushAsync(_instancia);
    }

    public static async Task Hide()
    {
        if (_instancia != null)
        {
            if (RGPopup.Maui.Services.PopupNavigation.Instance.PopupStack.Any(b => b == _instancia))
                await RGPopup.Maui.Services.PopupNavigation.Instance.RemovePageAsync(_instancia);
        }
    }
}
