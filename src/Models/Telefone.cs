namespace TorreTia.Models;
/// <summary>
/// A phone entry; Whatsapp marks numbers also reachable by WhatsApp, and Ordem gives the display
/// order.
/// </summary>
public class Telefone
{
    public int Id { get; set; }
    public string? Nome { get; set; }
    public bool Whatsapp { get; set; }
    public int Ordem { get; set; }
    public string? Number { get; set; }
}
