/*
 * Holds a list of collection items, their categories and a numeric status code.
 */
namespace TorreTia.Models;
public class ApiPelriraColecao
{
    public List<ItemColecao>? Collection { get; set; }
    public List<Categoria>? Categorias { get; set; }
    public int StatusCode { get; set; }
}
