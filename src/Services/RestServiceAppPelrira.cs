/*
 * Exposes one shared Refit client, built once, with a 10-second timeout and a base URL taken from
 * APPPELRIRA_API_URL, otherwise a default.
 */
using Refit;
using TorreTia.Interfaces;

namespace TorreTia.Services;

class RestServiceAppPelrira
{
    public static readonly IAppPelrira Service = RestService.For<IAppPelrira>(new HttpClient
    {
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("APPPELRIRA_API_URL") ?? "https://portal.example/api/v1"),
        Timeout = TimeSpan.FromSeconds(10),
    });
}
