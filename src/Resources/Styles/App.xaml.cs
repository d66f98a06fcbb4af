/*
 * Resource dictionary whose XAML is compiled at build time and loaded by InitializeComponent.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace TorreTia.Resources.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class App : ResourceDictionary
{
	public App()
	{
		InitializeComponent();
	}
}
