/*
 * Exposes one shared Refit client, built once, with a 10-second timeout and a base URL taken from
 * TORRETIA_API_URL, otherwise a default.
 */
using Refit;
using TorreTia.Interfaces;

namespace TorreTia.Services;

class RestServiceTorreTia
{
    public static readonly ITorreTia Service = RestService.For<ITorreTia>(new HttpClient
    {
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("TORRETIA_API_URL") ?? "https://guide.example/api/1.0"),
        Timeout = TimeSpan.FromSeconds(10),
    });
}
