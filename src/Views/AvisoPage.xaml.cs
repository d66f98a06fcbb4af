/*
 * Builds AvisoPage and binds it to a new AvisoPageViewModel each time.
 */
using TorreTia.ViewModels;

namespace TorreTia.Views;

public partial class AvisoPage : ContentPage
{
	public AvisoPage()
	{
		InitializeComponent();

		BindingContext = new AvisoPageViewModel();
	}
}
