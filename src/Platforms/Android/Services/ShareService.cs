using TorreTia.Services;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorreTia.Platforms.Android.Services;
using TorreTia.Interfaces;

namespace TorreTia.Platforms.Android.Services
{
}
