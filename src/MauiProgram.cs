using CommunityToolkit.Maui;
using RGPopup.Maui;
using SkiaSharp.Views.Maui.Controls.Hosting;

namespace TorreTia;

public static class MauiProgram
{
	/// <summary>
	/// Builds the app with the set-up that its three packages need: the toolkit behaviors, the
	/// Skia canvas of LoaderView and the popups of LoadingView and DialogView.
	/// </summary>
	public static MauiApp CreateMauiApp()
	{
		var builder = MauiApp.CreateBuilder();
		builder
			.UseMauiApp<App>()
			.UseMauiCommunityToolkit()
			.UseSkiaSharp()
			.UseMauiRGPopup();

		return builder.Build();
	}
}
