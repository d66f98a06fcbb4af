using TorreTia.Controls;
using TorreTia.Models;
using TorreTia.ViewModels;

namespace TorreTia.Views;

public partial class ListagemPage : ContentPage
{
	/// <summary>
	/// Without a DetailMethod a tap only marks the row; Modelo picks the row template (see
	/// ItemDataTemplateSelector).
	/// </summary>
	public ListagemPage(string Title, Func<string, Task<ApiPelriraColecao>> ListMethod, Func<string, int, Task<ApiPelriraItem>> DetailMethod = null, int Modelo = 0)
	{
		InitializeComponent();

		((ItemDataTemplateSelector)Resources["Seletor"]).SelectedIndex = Modelo;

		BindingContext = new ListagemPageViewModel(Title, ListMethod, DetailMethod);
	}
}
