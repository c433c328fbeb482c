// Stand-in SEFAZ server as a program: SefazStub.exe [port] serves until Enter is pressed. Point
// Connect at it with the setting EnderecoSefaz = http://127.0.0.1:<port> in Connect.exe.config.
using System;

namespace SefazStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8090;
            using (Servidor servidor = new Servidor(porta))
            {
                Console.WriteLine("SEFAZ stand-in on " + servidor.Endereco + " (Enter ends)");
                Console.ReadLine();
            }
        }
    }
}
