/*
 * Banner record with two image strings, a link URL and a boolean status.
 */
namespace TorreTia.Models;
public class Banner
{
    public int Id { get; set; }
    public string? Image_L { get; set; }
    public string? Image_S { get; set; }
    public string? URL { get; set; }
    public bool Status { get; set; }
}
