/*
 * Address entry with an id, latitude and longitude as doubles, and a label.
 */
namespace TorreTia.Models;
public class Endereco
{
    public int Id { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public string? Label { get; set; }
}
