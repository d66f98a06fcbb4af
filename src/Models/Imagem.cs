/*
 * Image entry with an id, sort order, source string and string-keyed caption dictionary.
 */
namespace TorreTia.Models;
public class Imagem
{
    public int Id { get; set; }
    public int Ordem { get; set; }
    public string? Src { get; set; }
    public Dictionary<string, string>? Legenda { get; set; }
}
