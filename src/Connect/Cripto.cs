/*
 * Reversible text scrambling with a fixed key. Encriptar turns each character into two hex digits,
 * chaining each output value into the next one. Decriptar walks the same chain back. ClassConfig
 * uses Decriptar on the whole file and on seven of its fields.
 */
using System;
namespace Connect
{
    public class Cripto
    {
        /// <summary>
        /// Key characters are applied in turn and restart at index 0 after the last one, the same
        /// way in both directions. Changing the key makes all existing encrypted values unreadable.
        /// </summary>
        private static string Chave = "CHAVE_CRIPTOGRAFIA";

        public static string Encriptar(string Texto)
        {
            string Retorno = "";
            int QtdeCaracteresChave = Chave.Length;
            int IndiceChave = 0;
            int IndiceCriptografado = 256;
            Random Randomico = new Random();
            // A random starting offset from 0 to 255 is written first as two hex digits, so the
            // same text encrypts differently on each call; empty text yields only this prefix.
            int Chave1Bit = Randomico.Next(IndiceCriptografado);
            //armazena a chave de primeira criptografia
            Retorno = Chave1Bit.ToString("X2");
            for (int i = 0; i <= Texto.Length - 1; i++)
            {
                // Example: offset 16 (prefix "10"), character 'A' (65) and first key character 'C'
                // (67) give (65+16)%255=81 and 81^67=18, so the output is "1012".
                int ValorCriptografado = (Texto[i] + Chave1Bit) % 255;
                ValorCriptografado = ValorCriptografado ^ Chave[IndiceChave];
                if (IndiceChave < QtdeCaracteresChave - 1)
                {
                    IndiceChave = IndiceChave + 1;
                }
                else
                {
                    IndiceChave = 0;
                }
                Retorno = Retorno + ValorCriptografado.ToString("X2");
                // The emitted value, not the plain character, becomes the offset for the next
                // character; Decriptar mirrors this step.
                Chave1Bit = ValorCriptografado;

            }
            return Retorno;
        }

        public static string Decriptar(string Texto)
        {
            string Retorno = "";
            int QtdeCaracteresChave = Chave.Length;
            int IndiceChave = 0;
            int Chave1Bit = 0;

            // Input of two characters or fewer holds at most the prefix and yields an empty
            // string.
            if (Texto.Length > 2)
            {
                if (Texto.Substring(2, 2) != "")
                {
                    Chave1Bit = Convert.ToInt32(Texto.Substring(0, 2), 16);
                    // Steps over the hex pairs after the prefix; a trailing single digit is
                    // ignored.
                    for (int i = 2; i < Texto.Length - 1; i = i + 2)
                    {
                        int ValorCriptografado = Convert.ToInt32(Texto.Substring(i, 2), 16);
                        int ValorDescriptografado = ValorCriptografado ^ Chave[IndiceChave];
                        if (IndiceChave < QtdeCaracteresChave - 1)
                        {
                            IndiceChave = IndiceChave + 1;
                        }
                        else
                        {
                            IndiceChave = 0;
                        }
                        // Undoes the modulo 255. For "1012", 18^67=81, which is greater than 16,
                        // so 81-16=65 gives 'A'. When the XOR result is at most the offset, the
                        // sum had wrapped, so 255 is added back.
                        if (ValorDescriptografado <= Chave1Bit)
                        {
                            ValorDescriptografado = 255 + ValorDescriptografado - Chave1Bit;
                        }
                        else
                        {
                            ValorDescriptografado = ValorDescriptografado - Chave1Bit;
                        }
                        Retorno = Retorno + ((char)ValorDescriptografado).ToString();
                        Chave1Bit = ValorCriptografado;
                    }
                }
                else
                {
                    Retorno = "";
                }
            }
            else
            {
                Retorno = "";
            }
            return Retorno;

        }
    }

}
