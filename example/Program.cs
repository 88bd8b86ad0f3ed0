/*
 * Each input line is split on spaces, and its first word picks how input is queued through
 * EngineHost and how many frames Cena runs; swipe and key touch the engine's input directly, and
 * send goes through the scene. Main is the only method.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: loads the scene, then runs its frames from commands read one a line, printing the
/// state after each; a message is followed by one frame, as the engine goes on. An argument points the save folder elsewhere.
/// </summary>
public static class Program
{
    const string Ajuda = "commands: frames [N] | key A|D | swipe X1 Y1 X2 Y2 | send OBJECT METHOD [ARG] | quit";

    public static void Main(string[] args)
    {
        // Set before the scene is built, so anything reading the folder during setup uses the new
        // path.
        if (args.Length > 0) Application.persistentDataPath = args[0];
        Cena cena = Cena.Montar();
        cena.Frames(1);
        Console.WriteLine(Ajuda);
        Console.WriteLine(cena.Estado());
        string linha;
        // Also stops when Application.Quit sets QuitRequested, or at end of input.
        while (!EngineHost.QuitRequested && (linha = Console.ReadLine()) != null)
        {
            string[] w = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            if (w[0] == "quit") break;
            try
            {
                switch (w[0])
                {
                    case "frames":
                        cena.Frames(w.Length > 1 ? int.Parse(w[1]) : 1);
                        break;
                    case "key":
                        // Names match case-insensitively; an unknown name throws
                        // ArgumentException, which is caught below.
                        EngineHost.PressKey(Enum.Parse<KeyCode>(w[1], true));
                        cena.Frames(1);
                        break;
                    case "swipe":
                        // Began and Ended go into separate frames, in that order.
                        EngineHost.Touch(new Vector2(float.Parse(w[1]), float.Parse(w[2])), TouchPhase.Began);
                        cena.Frames(1);
                        EngineHost.Touch(new Vector2(float.Parse(w[3]), float.Parse(w[4])), TouchPhase.Ended);
                        cena.Frames(1);
                        break;
                    case "send":
                        cena.Enviar(w[1], w[2], w.Length > 3 ? w[3] : null);
                        cena.Frames(1);
                        break;
                    default:
                        Console.WriteLine(Ajuda);
                        // Skips the state print after the help text.
                        continue;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                // Other exception types are not caught and end the program.
                Console.WriteLine("error: " + e.Message);
            }
            Console.WriteLine(cena.Estado());
        }
    }
}
