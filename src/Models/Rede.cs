/*
 * Describes a social network link and maps its Icone CSS class string to a single-character glyph
 * string through Image. Image tests class names by substring in a fixed order and returns the
 * glyph for the first name found.
 */
using System;
using System.Linq;

namespace TorreTia.Models;
public class Rede
{
    public string? Nome { get; set; }
    public string? Icone { get; set; }
    public string? Url { get; set; }
    public string? User { get; set; }

    public string? Image
    {
        get
        {
            // A null class returns "?" here, before any Contains call could be made on null.
            if (Icone == null)
            {
                return "?";
            }
            // fa-facebook
            if(Icone.Contains("fa-facebook") && !Icone.Contains("fa-facebook-square"))
            {
                return "\uf09a";
            }
            // fa-facebook-square
            if(Icone.Contains("fa-facebook-square"))
            {
                return "\uf082";
            }
            // fa-instagram
            if(Icone.Contains("fa-instagram"))
            {
                return "\uf16d";
            }
            // fa-square-instagram
            if(Icone.Contains("fa-square-instagram"))
            {
                return "\ue055";
            }
            // fa-twitter
            if(Icone.Contains("fa-twitter"))
            {
                return "\uf099";
            }
            // fa-square-twitter
            if(Icone.Contains("fa-square-twitter"))
            {
                return "\uf081";
            }
            // fa-youtube
            if(Icone.Contains("fa-youtube"))
            {
                return "\uf167";
            }
            // fa-square-youtube
            if(Icone.Contains("fa-square-youtube"))
            {
                return "\uf431";
            }
            // fa-x-twitter
            if(Icone.Contains("fa-x-twitter"))
            {
                return "\ue61b";
            }
            // fa-square-x-twitte
            if(Icone.Contains("fa-square-x-twitte"))
            {
                return "\ue61a";
            }
            // No class, or one matching none of the names, shows a question mark instead of a glyph.
            return "?";

        }
    }
}
