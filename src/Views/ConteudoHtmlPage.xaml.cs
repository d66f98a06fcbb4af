/*
 * Page whose XAML binds to a view model built from the given title and async loader.
 */
using TorreTia.Models;
using TorreTia.ViewModels;

namespace TorreTia.Views;

public partial class ConteudoHtmlPage : ContentPage
{
	public ConteudoHtmlPage(string Title, Func<string, Task<ApiPelriraItem>> Method)
	{
		InitializeComponent();

		BindingContext = new ConteudoHtmlPageViewModel(Title, Method);
    }
}
