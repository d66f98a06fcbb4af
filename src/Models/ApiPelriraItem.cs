/*
 * Wraps a single Item together with a numeric status code.
 */
namespace TorreTia.Models;
public class ApiPelriraItem
{
    public Item? Item { get; set; }
    public int StatusCode { get; set; }
}
