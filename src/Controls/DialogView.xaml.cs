namespace TorreTia.Controls;

public partial class DialogView : RGPopup.Maui.Pages.PopupPage
{
    public DialogView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Shows the text over the current page, with a check for a success and a warning sign for a
    /// failure, until OK is tapped.
    /// </summary>
    public static async Task Open(string Texto, bool Sucesso)
    {
        var dialogo = new DialogView();
        dialogo.Texto.Text = Texto;
        dialogo.Icone.Text = Sucesso ? "\uf00c" : "\uf071";
        dialogo.Icone.TextColor = Sucesso ? Color.FromArgb("#17706E") : Colors.Firebrick;

        await RGPopup.Maui.Services.PopupNavigation.Instance.PushAsync(dialogo);
    }

    private async void OkClicked(object sender, EventArgs e)
    {
        await RGPopup.Maui.Services.PopupNavigation.Instance.RemovePageAsync(this);
    }
}
