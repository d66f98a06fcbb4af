// Stand-in for RGPopup.Maui: PopupPage and the popup stack that LoadingView and DialogView use,
// written from those callers. The screen (here the device stand-in) draws the stack over the page.
namespace RGPopup.Maui
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseMauiRGPopup(this MauiAppBuilder builder) => builder;
    }
}

namespace RGPopup.Maui.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        protected override bool OnBackButtonPressed() => false;
    }
}

namespace RGPopup.Maui.Services
{
    using RGPopup.Maui.Pages;

    /// <summary>The popups shown, the top one last; safe to call from any thread.</summary>
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new();

        readonly List<PopupPage> pilha = new();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (pilha) return pilha.ToArray(); }
        }

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (pilha)
            {
                if (pilha.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already.");
                pilha.Add(page);
            }
            NaJanela(page, true);
            return Task.CompletedTask;
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            lock (pilha)
            {
                if (!pilha.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already.");
            }
            NaJanela(page, false);
            return Task.CompletedTask;
        }

        /// <summary>A popup shown is on the app's window, so its views are loaded; on the main thread.</summary>
        static void NaJanela(PopupPage page, bool mostrada) =>
            page.Dispatcher.Dispatch(() => page.Parent = mostrada ? Application.Current?.Windows.FirstOrDefault() as Element : null);
    }
}
