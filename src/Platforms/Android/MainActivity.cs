using Android.App;
using Android.Content.PM;

namespace TorreTia;

/// <summary>
/// The launcher activity: Android starts it after MainApplication, and it shows the app's window.
/// </summary>
[Activity(MainLauncher = true)]
public class MainActivity : MauiAppCompatActivity
{
}
