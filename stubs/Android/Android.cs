// Stand-in for the Android SDK types that the app names: only what MainApplication, MainActivity
// and ShareService import or call. There is no Java VM behind them.
namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }
}

namespace Android.App
{
    using Android.Runtime;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }

    public class Application
    {
        public Application(IntPtr handle, JniHandleOwnership ownership) { }

        public virtual void OnCreate() { }
    }

    public class Activity
    {
        /// <summary>True once the task was sent to the background, as the launcher would show it.</summary>
        public bool TaskInBackground { get; private set; }

        public bool MoveTaskToBack(bool nonRoot)
        {
            TaskInBackground = true;
            Console.WriteLine("[android] task moved to the background");
            return true;
        }
    }
}

namespace Android.Content { public class Context { } }

namespace Android.Content.PM { public enum ConfigChanges { None } }

namespace Android.Views { public class View { } }

namespace Android.Widget { public class Toast { } }
