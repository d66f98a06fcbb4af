// Stand-in for the two REST services that the app reads through Refit: the portal (IAppPelrira,
// under /api/v1) and the guide (ITorreTia, under /api/1.0). Every answer is computed from
// dados.json and the request, and the pages that the data links to are served here too.
using System.Text.Json.Nodes;

namespace Api;

public static class Servidor
{
    public static WebApplication Criar(string[] args)
    {
        var app = WebApplication.Create(args);
        var dados = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "dados.json")));

        // Both services refuse a request that carries no token.
        app.Use(async (contexto, proximo) =>
        {
            if (contexto.Request.Path.StartsWithSegments("/api") && !contexto.Request.Query.ContainsKey("token"))
                contexto.Response.StatusCode = StatusCodes.Status401Unauthorized;
            else
                await proximo();
        });

        foreach (var servico in new[] { "v1", "1.0" })
        {
            var recursos = dados[servico].AsObject();

            app.MapGet($"/api/{servico}/{{recurso}}", (string recurso, HttpRequest request) =>
            {
                var valor = recursos[recurso];
                if (valor == null)
                    return Results.NotFound();
                if (valor is JsonObject objeto)
                    // A single document: /configuracoes wraps it as configuracao, the others as item.
                    return Results.Json(new JsonObject { [recurso == "configuracoes" ? "configuracao" : "item"] = Absoluto(objeto, request), ["statusCode"] = 200 });
                if (recurso == "banners")
                    return Results.Json(new JsonArray(valor.AsArray().Select(b => (JsonNode)Absoluto(b, request)).ToArray()));
                return Results.Json(Listar(valor.AsArray(), request));
            });

            app.MapGet($"/api/{servico}/{{recurso}}/{{id:int}}", (string recurso, int id, HttpRequest request) =>
            {
                var item = (recursos[recurso] as JsonArray)?.FirstOrDefault(i => (int)i["id"] == id);
                return item == null
                    ? Results.NotFound(new { statusCode = 404 })
                    : Results.Json(new JsonObject { ["item"] = Absoluto(item, request), ["statusCode"] = 200 });
            });
        }

        // The pages that the settings and the items' sites point at; HEAD is answered like GET.
        app.MapMethods("/paginas/{nome}", new[] { "GET", "HEAD" }, (string nome) =>
            dados["paginas"][nome] is JsonNode titulo
                ? Results.Content($"<html><body><h1>{titulo}</h1></body></html>", "text/html")
                : Results.NotFound());

        return app;
    }

    /// <summary>
    /// A list: id, nome and capa of each item, plus the fields it asks for, filtered by delivery=1
    /// and destaque=1, sorted by orderby and order, with the count of items per category.
    /// </summary>
    static JsonObject Listar(JsonArray itens, HttpRequest request)
    {
        IEnumerable<JsonNode> lista = itens;
        foreach (var filtro in new[] { "delivery", "destaque" })
            if (request.Query[filtro] == "1")
                lista = lista.Where(i => i[filtro]?.GetValue<bool>() == true);

        string ordem = request.Query["orderby"];
        if (!string.IsNullOrEmpty(ordem))
        {
            var chave = (Func<JsonNode, string>)(i => i[ordem]?.ToString() ?? "");
            lista = request.Query["order"] == "desc"
                ? lista.OrderByDescending(chave, StringComparer.CurrentCulture)
                : lista.OrderBy(chave, StringComparer.CurrentCulture);
        }

        var campos = new[] { "id", "nome", "capa" }
            .Concat(request.Query["fields"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries));
        var colecao = lista.Select(i =>
        {
            var linha = new JsonObject();
            foreach (var campo in campos)
                linha[campo] = i[campo]?.DeepClone();
            return Absoluto(linha, request);
        }).ToList();

        var categorias = lista.Where(i => i["categoria"] != null)
            .GroupBy(i => i["categoria"].ToString())
            .Select((g, n) => new JsonObject { ["id"] = n + 1, ["label"] = g.Key, ["count"] = g.Count() });

        return new JsonObject
        {
            ["collection"] = new JsonArray(colecao.ToArray()),
            ["categorias"] = new JsonArray(categorias.ToArray()),
            ["statusCode"] = 200,
        };
    }

    /// <summary>A copy in which each path of this server ("/paginas/...", "/imagens/...") becomes a full URL.</summary>
    static JsonNode Absoluto(JsonNode no, HttpRequest request)
    {
        var copia = no.DeepClone();
        foreach (var valor in Valores(copia).ToList())
            if (valor.GetValueKind() == System.Text.Json.JsonValueKind.String && valor.GetValue<string>().StartsWith('/'))
                valor.ReplaceWith($"{request.Scheme}://{request.Host}{valor.GetValue<string>()}");
        return copia;
    }

    static IEnumerable<JsonValue> Valores(JsonNode no) => no switch
    {
        JsonObject o => o.SelectMany(p => p.Value == null ? [] : Valores(p.Value)),
        JsonArray a => a.SelectMany(v => v == null ? [] : Valores(v)),
        JsonValue v => [v],
        _ => [],
    };
}
