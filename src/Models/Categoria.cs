/*
 * Category with an id, a label and an optional count that may be absent.
 */
namespace TorreTia.Models;
public class Categoria
{
    public int Id { get; set; }
    public string? Label { get; set; }
    public int? Count { get; set; }
}
