using TorreTia.ViewModels;

namespace TorreTia.Views;

public partial class CarregandoPage : ContentPage
{
	public CarregandoPage()
	{
		InitializeComponent();

		// The view model loads the start data on Appearing and then goes to //MainPage.
		BindingContext = new CarregandoPageViewModel();
	}
}
