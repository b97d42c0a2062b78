// Stand-in for ZwCAD's command line: prompts and messages are written to standard output, answers are read
// line by line from standard input, after any text a command queued with SendStringToExecute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ZwSoft.ZwCAD.ApplicationServices
{
    internal static class HostConsole
    {
        static readonly Queue<string> pending = new Queue<string>();
        static readonly List<string> deferred = new List<string>();
        internal static TextReader In = Console.In;
        internal static TextWriter Out = Console.Out;
        /// <summary>The program keeps open (modeless) windows alive while it waits for a line.</summary>
        internal static bool Pump;

        /// <summary>A session reads its answers from input and writes to output, keeping open windows alive.</summary>
        public static void Start(TextReader input, TextWriter output)
        {
            In = input; Out = output; Pump = true;
            pending.Clear(); deferred.Clear(); reading = null;
        }

        /// <summary>Text queued during a command runs after it ends.</summary>
        public static void Defer(Document d, string text)
        {
            var parts = (text.Contains("\n") ? text.Replace("\r", "").Split('\n') : text.Split(' ')).ToList();
            if (parts.Count > 0 && parts[parts.Count - 1].Length == 0) parts.RemoveAt(parts.Count - 1);
            deferred.AddRange(parts);
        }
        public static void CommandEnded()
        {
            foreach (var p in deferred) pending.Enqueue(p);
            deferred.Clear();
        }
        public static bool HasPending => pending.Count > 0;

        /// <summary>The next answer (null at the end of input).</summary>
        public static string Read(string prompt)
        {
            prompt = (prompt ?? "").Trim('\r', '\n');
            string s = pending.Count > 0 ? pending.Dequeue() : Next();
            Out.WriteLine(prompt + (prompt.Length > 0 ? " " : "") + (s ?? "*Cancel*"));
            Out.Flush();
            return s;
        }

        static Task<string> reading;

        /// <summary>One line is read when asked for; open windows keep working meanwhile. A prompt of a window's
        /// action (a palette's jig) takes the line already being read; the waiting command line then reads anew.</summary>
        static string Next()
        {
            if (!Pump) return In.ReadLine();
            while (true)
            {
                var line = reading ?? (reading = Task.Run(() => In.ReadLine()));
                while (!line.Wait(20))
                    if (System.Windows.Forms.Application.OpenForms.Count > 0) System.Windows.Forms.Application.DoEvents();
                if (reading != line) continue;
                reading = null;
                return line.Result;
            }
        }

        public static void Message(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            var t = text.Trim('\r', '\n');
            if (t.Length == 0) return;
            Out.WriteLine(t);
            Out.Flush();
        }
    }
}
