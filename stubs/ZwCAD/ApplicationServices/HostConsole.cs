// Stand-in for ZwCAD's command line: prompts and messages are written to standard output, answers are read
// line by line from standard input, after any text a command queued with SendStringToExecute.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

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
        static BlockingCollection<string> lines;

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

        static string Next()
        {
            if (!Pump) return In.ReadLine();
            if (lines == null)
            {
                lines = new BlockingCollection<string>();
                new Thread(() => { string l; while ((l = In.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
            }
            while (true)
            {
                if (lines.TryTake(out var l, 20)) return l;
                if (lines.IsCompleted) return null;
                if (System.Windows.Forms.Application.OpenForms.Count > 0) System.Windows.Forms.Application.DoEvents();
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
