// Stand-in for the optical-mark card reader's driver (the device behind SelectDukaqi.OmrS/OmrG).
// Cards come from the text file "cards.txt" in the program's folder: one card a line, each line
// the reader's ASCII reply for that card, in the card's own positions (position 0 first). Blank
// lines are skipped. The hopper is filled from the file at the first status command, again after
// it has reported running out, and whenever the file has changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace gongkao2008
{
    internal static class OmrReader
    {
        static List<string> cards = new List<string>();
        static int next;
        static bool empty = true;
        static DateTime loaded;
        static string reply = "";

        static string CardFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cards.txt"); }
        }

        public static int Send(byte[] command)
        {
            string c = Encoding.ASCII.GetString(command);
            if (c == "/ ")
            {
                if (empty || !File.Exists(CardFile) || File.GetLastWriteTimeUtc(CardFile) != loaded)
                {
                    Fill();
                }
                empty = next >= cards.Count;
                reply = empty ? "NO CARD" : "OK";
            }
            else if (c.StartsWith("001") && c.EndsWith("/"))
            {
                reply = next < cards.Count ? cards[next++] : "NO CARD";
            }
            // "-/" (pause the feed) and "SP n/" (feed speed) change nothing for cards from a file.
            return 0;
        }

        public static int Get(byte[] buffer)
        {
            Array.Clear(buffer, 0, buffer.Length);
            int n = Encoding.ASCII.GetBytes(reply, 0, Math.Min(reply.Length, buffer.Length), buffer, 0);
            reply = "";
            return n;
        }

        static void Fill()
        {
            cards.Clear();
            next = 0;
            if (!File.Exists(CardFile))
            {
                return;
            }
            loaded = File.GetLastWriteTimeUtc(CardFile);
            foreach (string line in File.ReadAllLines(CardFile))
            {
                if (line.Trim() != "")
                {
                    cards.Add(line.TrimEnd('\r'));
                }
            }
        }
    }
}
