/*
 * Starts the app, loading its XAML, then shows AvisoPage as the first page.
 */
using TorreTia.Views;

namespace TorreTia;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();

        MainPage = new AvisoPage();

    }

}
