/*
 * Holds one item's full record; every member but Id may be null, so a field or list that is absent
 * from the data stays null rather than empty.
 */
namespace TorreTia.Models;
/// <summary>
/// The detail of one item; Descricao_T holds HTML.
/// </summary>
public class Item
{
    public int Id { get; set; }
    public string? Nome { get; set; }
    public string? Descricao_T { get; set; }
    public string? Site { get; set; }
    public List<Imagem>? Images { get; set; }
    public List<Caracteristica>? Caracteristicas { get; set; }
    public List<HorarioFuncionamento>? Horarios { get; set; }
    public List<Telefone>? Telefones { get; set; }
    public List<Endereco>? Enderecos { get; set; }
    public List<Rede>? Redes { get; set; }
}
