namespace TorreTia.Views;

/// <summary>
/// The home page, filled from what CarregandoPageViewModel loaded into Configuracoes.
/// </summary>
public partial class MainPage : ContentPage
{
	public MainPage()
	{
		InitializeComponent();
	}

	private async void DeliveryRestaurantesClicked(object sender, EventArgs e)
	{
		// The delivery lists open through AppShell.OnNavigating, like the menu's lists.
		await Shell.Current.GoToAsync("//Delivery-Restaurantes");
	}

	private async void DeliveryComercioClicked(object sender, EventArgs e)
	{
		await Shell.Current.GoToAsync("//Delivery-Comercio");
	}
}
