using System.ComponentModel;

namespace TorreTia.Models;
/// <summary>
/// One row of a list. Categoria and Datahora_Inicio come only when the list asks for them in
/// fields; Selecionado notifies, so a tapped row shows selected until the list clears it.
/// </summary>
public class ItemColecao : INotifyPropertyChanged
{
    public int Id { get; set; }
    public string? Nome { get; set; }
    public string? Capa { get; set; }
    public string? Categoria { get; set; }
    public string? Datahora_Inicio { get; set; }

    private bool selecionado;
    public bool Selecionado
    {
        get => selecionado;
        set
        {
            if (selecionado != value)
            {
                selecionado = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selecionado)));
            }
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
