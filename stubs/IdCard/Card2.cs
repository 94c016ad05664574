// Stand-in for the second-generation ID-card reader's library (Card2 and its ERR_CODE results).
// The card lying on the reader is the text file "idcard.txt" in the program's folder: the name
// and the ID number, either on one line separated by a tab or on two lines (name first). With no
// such file, or no ID number in it, a read answers "no card".
using System;
using System.IO;

namespace gongkao2008
{
    public enum ERR_CODE
    {
        CR_OK = 0,
        CR_NOFPRINT = 10
    }

    public static class Card2
    {
        // The result of a read with no card on the reader.
        const int NoCard = 2;

        public struct PERSONINFOW
        {
            public string name;
            public string cardId;
        }

        public static int OpenCardReader(int port, int x)
        {
            return (int)ERR_CODE.CR_OK;
        }

        public static int GetPersonMsgW(ref PERSONINFOW person, string dir)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "idcard.txt");
            if (!File.Exists(file))
            {
                return NoCard;
            }
            string[] fields = File.ReadAllText(file).Split(new char[] { '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < 2 || fields[1].Trim() == "")
            {
                return NoCard;
            }
            person.name = fields[0].Trim();
            person.cardId = fields[1].Trim();
            return (int)ERR_CODE.CR_OK;
        }

        public static int CloseCardReader()
        {
            return (int)ERR_CODE.CR_OK;
        }
    }
}
