/*
 * Hosts the app's Shell menu and turns menu routes into actions instead of letting Shell navigate
 * to them. OnNavigating intercepts each known route string and cancels the Shell navigation. It
 * then does one of three things: resets the navigation stack to its root and pushes a listing or
 * HTML page, checks a configured URL with a HEAD request before opening it in the browser, or
 * hands a profile link to the system launcher. The Ocupado flag is shared by the branches: while
 * it is true, further menu picks are ignored, and changing it shows or hides the loading overlay.
 * The four click handlers feed the same path by requesting the matching route.
 */
using TorreTia.Controls;
using TorreTia.Models;
using static TorreTia.Services.RestServiceAppPelrira;
using TorreTia.Views;
using Microsoft.Maui.ApplicationModel;

namespace TorreTia
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Backing field for Ocupado; assign through the property, because writing the field
        /// directly skips the overlay update.
        /// </summary>
        bool ocupado = false;

        /// <summary>
        /// Setting this to true shows LoadingView with an empty message, and setting it to false
        /// hides it.
        /// </summary>
        public bool Ocupado
        {
            get => ocupado; set
            {
                // Only a real change touches the overlay, so setting true twice in a row does not
                // show it twice.
                if (ocupado != value)
                {
                    ocupado = value;

                    // The overlay call runs on a thread-pool task that is not awaited, so the
                    // setter returns at once and the caller continues before the overlay has
                    // appeared or gone; the task reads the field when it runs.
                    Task.Run(async () =>
                    {
                        if (ocupado)
                            await LoadingView.Show("");
                        else
                            await LoadingView.Hide();
                    });
                }
            }
        }

        public AppShell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each of the four handlers only requests its route. OnNavigating catches that route,
        /// cancels it and opens the link, so the link logic lives in one place.
        /// </summary>
        private async void FacebookClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("//Facebook");
        }

        private async void InstagramClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("//Instagram");
        }

        private async void TwitterClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("//Twitter");
        }

        private async void YoutubeClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("//Youtube");
        }

        /// <summary>
        /// Every matched branch follows the same order: cancel, return if Ocupado, then act. Routes
        /// not matched here are not cancelled, so Shell navigates to them normally.
        /// </summary>
        protected override async void OnNavigating(ShellNavigatingEventArgs args)
        {
            base.OnNavigating(args);

            if (args.Target.Location.OriginalString == "//Restaurantes")
            {
                // Cancel comes before the first await because an async void override hands control
                // back to Shell at that point, and Shell reads the cancel request then.
                args.Cancel();

                // If a previous pick is still being handled, this one is dropped; its navigation
                // was already cancelled above, so nothing happens at all.
                if (Ocupado)
                    return;

                Ocupado = true;
                // Popping to the root first keeps the stack at root plus one page. For example,
                // with root and a Pontos page open, choosing Restaurantes pops Pontos and pushes
                // the new list, leaving two pages instead of three.
                await Shell.Current.Navigation.PopToRootAsync();
                // ListagemPage gets a title and two Service members; in this branch both arguments
                // are the same member.
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Restaurantes & Bares", Service.Restaurantes, Service.Restaurantes));
            }
            else if (args.Target.Location.OriginalString == "//Pousadas")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Pousadas & Hotéis", Service.Hoteis, Service.Hoteis));
            }
            else if (args.Target.Location.OriginalString == "//Pontos")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Pontos Turísticos", Service.Pontos, Service.Pontos));
            }
            else if (args.Target.Location.OriginalString == "//Roteiros")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                // The flyout closes before the HEAD request so the menu goes away while the check
                // runs. Ocupado is not set here, so no overlay is shown and a second pick is not
                // blocked during the check.
                Shell.Current.FlyoutIsPresented = false;

                string url = Configuracoes.UrlRoteirosTuristicos;

                bool disponivel = false;

                // Any exception, such as no network, a timeout or an invalid URL, is swallowed and
                // leaves disponivel false, so the user sees the dialog instead of a crash.
                try
                {
                    using (HttpClient cliente = new HttpClient())
                    {
                        // A HEAD request asks only for the status line and headers, not the page
                        // body, which keeps the availability check light.
                        var solicitacao = new HttpRequestMessage(HttpMethod.Head, url);

                        var resposta = await cliente.SendAsync(solicitacao);

                        // Any 2xx final status counts as available; a 4xx or 5xx status leaves
                        // disponivel false.
                        if (resposta.IsSuccessStatusCode)
                            disponivel = true;
                    }
                }
                catch { }

                // The browser opens only after a successful check; otherwise the same message is
                // shown whatever the cause of failure.
                if (disponivel)
                    await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
                else
                    await DialogView.Open("Infelizmente, este conteúdo não está disponível no momento.", false);
            }
            else if (args.Target.Location.OriginalString == "//Comercio")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                // This branch clears Ocupado right after the push returns, so the overlay is
                // hidden as soon as the page is on the stack.
                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Comércio Local", Service.Comercio, Service.Comercio));
                Ocupado = false;
            }
            else if (args.Target.Location.OriginalString == "//Delivery-Restaurantes")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                // The delivery lists pass a single Service member, using ListagemPage's shorter
                // argument list.
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Delivery - Bares e Restaurantes", Service.DeliveryRestaurantes));
            }
            else if (args.Target.Location.OriginalString == "//Delivery-Comercio")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Delivery - Comércio Local", Service.DeliveryComercio));
            }
            else if (args.Target.Location.OriginalString == "//Eventos")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Eventos", Service.Eventos, Service.Eventos));
            }
            else if (args.Target.Location.OriginalString == "//Espacos")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Espaços para Eventos", Service.EspacosEventos, Service.EspacosEventos));
            }
            else if (args.Target.Location.OriginalString == "//Guias")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                // This branch uses the Service in Services.RestServiceTorreTia rather than
                // the one imported at the top, and passes an extra 1 to ListagemPage.
                await Shell.Current.Navigation.PushAsync(new ListagemPage("Guias de Turísmo", Services.RestServiceTorreTia.Service.Guias, Services.RestServiceTorreTia.Service.Guias, 1));
            }
            else if (args.Target.Location.OriginalString == "//Sobre")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                // Sobre pushes an HTML content page rather than a listing, fed from the
                // RestServiceTorreTia service.
                await Shell.Current.Navigation.PushAsync(new ConteudoHtmlPage("Nossa História", Services.RestServiceTorreTia.Service.NossaHistoria));
            }
            else if (args.Target.Location.OriginalString == "//Artesanato")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                // Same check-then-open flow as Roteiros, using the craft fair URL from
                // Configuracoes.
                Shell.Current.FlyoutIsPresented = false;

                string url = Configuracoes.UrlFeiraArtesanato;

                bool disponivel = false;

                try
                {
                    using (HttpClient cliente = new HttpClient())
                    {
                        var solicitacao = new HttpRequestMessage(HttpMethod.Head, url);

                        var resposta = await cliente.SendAsync(solicitacao);

                        if (resposta.IsSuccessStatusCode)
                            disponivel = true;
                    }
                }
                catch { }

                if (disponivel)
                    await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
                else
                    await DialogView.Open("Infelizmente, este conteúdo não está disponível no momento.", false);
            }
            else if (args.Target.Location.OriginalString == "//Bicicletas")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                // Same check-then-open flow, using the UrlVermelhinhas setting.
                Shell.Current.FlyoutIsPresented = false;

                string url = Configuracoes.UrlVermelhinhas;

                bool disponivel = false;

                try
                {
                    using (HttpClient cliente = new HttpClient())
                    {
                        var solicitacao = new HttpRequestMessage(HttpMethod.Head, url);

                        var resposta = await cliente.SendAsync(solicitacao);

                        if (resposta.IsSuccessStatusCode)
                            disponivel = true;
                    }
                }
                catch { }

                if (disponivel)
                    await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
                else
                    await DialogView.Open("Infelizmente, este conteúdo não está disponível no momento.", false);
            }
            else if (args.Target.Location.OriginalString == "//Onibus")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                // Same check-then-open flow, using the bus timetable URL from Configuracoes.
                Shell.Current.FlyoutIsPresented = false;

                string url = Configuracoes.UrlHorariosOnibus;

                bool disponivel = false;

                try
                {
                    using (HttpClient cliente = new HttpClient())
                    {
                        var solicitacao = new HttpRequestMessage(HttpMethod.Head, url);

                        var resposta = await cliente.SendAsync(solicitacao);

                        if (resposta.IsSuccessStatusCode)
                            disponivel = true;
                    }
                }
                catch { }

                if (disponivel)
                    await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
                else
                    await DialogView.Open("Infelizmente, este conteúdo não está disponível no momento.", false);
            }
            else if (args.Target.Location.OriginalString == "//Destinos")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                // The flyout is closed after the pop here, unlike the listing branches above,
                // which do not close it themselves.
                Shell.Current.FlyoutIsPresented = false;

                await Shell.Current.Navigation.PushAsync(new ListagemPage("Destinos", Services.RestServiceTorreTia.Service.Destinos, Services.RestServiceTorreTia.Service.Destinos));
            }
            else if (args.Target.Location.OriginalString == "//Login")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                Shell.Current.FlyoutIsPresented = false;

                await Browser.OpenAsync("https://app.cidadeexemplo.example", BrowserLaunchMode.SystemPreferred);
                Ocupado = false;
            }
            else if (args.Target.Location.OriginalString == "//Fechar")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                Shell.Current.FlyoutIsPresented = false;

                // MoveTaskToBack(true) sends the app's Android task to the background instead of
                // finishing the activity, so the app keeps its state; Platform.CurrentActivity
                // exists only on Android.
                Platform.CurrentActivity.MoveTaskToBack(true);
                Ocupado = false;
            }
            else if (args.Target.Location.OriginalString == "//Facebook")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                // This branch and the next one do not set Ocupado, so no overlay appears while the
                // launcher opens the profile.
                await Shell.Current.Navigation.PopToRootAsync();
                Shell.Current.FlyoutIsPresented = false;

                await Launcher.OpenAsync("https://www.facebook.com/cidadeexemplo");
            }
            else if (args.Target.Location.OriginalString == "//Instagram")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                await Shell.Current.Navigation.PopToRootAsync();
                Shell.Current.FlyoutIsPresented = false;

                await Launcher.OpenAsync("https://www.instagram.com/cidadeexemplo/");
            }
            else if (args.Target.Location.OriginalString == "//Twitter")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                // This branch and the next one set and clear Ocupado around the launch, so the
                // overlay shows briefly and other picks are ignored until the launcher returns.
                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                Shell.Current.FlyoutIsPresented = false;

                await Launcher.OpenAsync("https://twitter.com/cidadeexemplo");
                Ocupado = false;
            }
            else if (args.Target.Location.OriginalString == "//Youtube")
            {
                args.Cancel();

                if (Ocupado)
                    return;

                Ocupado = true;
                await Shell.Current.Navigation.PopToRootAsync();
                Shell.Current.FlyoutIsPresented = false;

                await Launcher.OpenAsync("https://www.youtube.com/user/cidadeexemplo");
                Ocupado = false;
            }
        }
    }
}
