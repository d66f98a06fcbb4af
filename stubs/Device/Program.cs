// Stand-in for the phone: runs the app and reads one command a line (menu, tap N, back, show,
// quit), printing the screen after each once the app has settled.
using Device;

var aparelho = new Aparelho();
aparelho.Ligar();
Console.WriteLine(aparelho.Aguardar());

for (var linha = Console.ReadLine(); linha != null; linha = Console.ReadLine())
{
    var partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    switch (partes.FirstOrDefault())
    {
        case "menu": aparelho.Menu(); break;
        case "tap" when partes.Length == 2 && int.TryParse(partes[1], out var numero): aparelho.Tocar(numero); break;
        case "back": aparelho.Voltar(); break;
        case "show": break;
        case "quit": return;
        default:
            Console.WriteLine("commands: menu, tap N, back, show, quit");
            continue;
    }
    Console.WriteLine(aparelho.Aguardar());
}
