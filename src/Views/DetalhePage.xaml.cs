using TorreTia.Models;
using TorreTia.ViewModels;

namespace TorreTia.Views;

public partial class DetalhePage : ContentPage
{
	public DetalhePage(string Title, Func<string, int, Task<ApiPelriraItem>> Method, int Id)
	{
		InitializeComponent();

		// The view model loads the item with this Id on Appearing and rotates its images.
		BindingContext = new DetalhePageViewModel(Title, Method, Id);
	}
}
