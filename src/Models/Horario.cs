/*
 * Open and close times as strings; HorarioFuncionamento labels one Horario and carries an is24
 * flag.
 */
namespace TorreTia.Models;
public class Horario
{
    public string? Abre { get; set; }
    public string? Fecha { get; set; }
}
public class HorarioFuncionamento
{
    public string? Label { get; set; }
    public bool is24 { get; set; }
    public Horario? Horario { get; set; }
}
