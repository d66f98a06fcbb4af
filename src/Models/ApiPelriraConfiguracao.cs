/*
 * Wraps one Configuracao object together with a numeric status code.
 */
namespace TorreTia.Models;
public class ApiPelriraConfiguracao
{
    public Configuracao? Configuracao { get; set; }
    public int StatusCode { get; set; }
}
