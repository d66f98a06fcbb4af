/*
 * Registers the Android application class, keeps the most recently constructed instance in the
 * static Instance field, and builds the MAUI app through MauiProgram.CreateMauiApp.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace TorreTia;

[Application]
public class MainApplication : MauiApplication
{
	public static MainApplication Instance = null!;

    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
		: base(handle, ownership)
	{
		Instance = this;
	}

	protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
