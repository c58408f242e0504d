// Part of the receipt printer stand-in (TextPrinter; the client's printer helpers are not in the
// tree): reads an ESC/POS job the way the thermal printer does and gives the text it prints. Style,
// alignment and size commands print nothing; a line feed command feeds lines; a cut prints a cut
// line; a barcode prints its text; a drawer kick (ESC p) opens the cash drawer.
using System.Text;

namespace WelraRix.Utility
{
    internal static class EscPosText
    {
        private const char Esc = (char)0x1B;
        private const char Gs = (char)0x1D;
        private const char Fs = (char)0x1C;

        public static string ToPrintedText(string job, string printerName)
        {
            var text = new StringBuilder();
            int i = 0;
            while (i < job.Length)
            {
                char c = job[i];
                if (c == Esc && i + 1 < job.Length)
                {
                    char command = job[i + 1];
                    i += 2;
                    switch (command)
                    {
                        case '@':
                            break;
                        case 'd':
                            if (i < job.Length) text.Append('\n', job[i]);
                            i += 1;
                            break;
                        case 'p':
                            if (i < job.Length) PrintJobFolder.LogDrawerOpened(printerName, "drawer pin " + (int)job[i]);
                            i += 3;
                            break;
                        default:
                            // E, G, -, a, M, !, t and the like take one parameter byte.
                            i += 1;
                            break;
                    }
                    continue;
                }
                if (c == Gs && i + 1 < job.Length)
                {
                    char command = job[i + 1];
                    i += 2;
                    switch (command)
                    {
                        case 'V':
                            // GS V m, and GS V m n for m of 'A' or 'B'.
                            if (i < job.Length && (job[i] == 'A' || job[i] == 'B')) i += 1;
                            i += 1;
                            text.Append("\n-------------------- cut --------------------\n");
                            break;
                        case 'k':
                            i = Barcode(job, i, text);
                            break;
                        default:
                            // !, h, w, f, H and the like take one parameter byte.
                            i += 1;
                            break;
                    }
                    continue;
                }
                if (c == Fs && i + 1 < job.Length)
                {
                    // FS p n m prints a stored image.
                    i += job[i + 1] == 'p' ? 4 : 2;
                    text.Append("[logo]");
                    continue;
                }
                if (c == '\n' || c == '\t' || c >= ' ')
                {
                    text.Append(c);
                }
                i++;
            }
            return text.ToString().Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", System.Environment.NewLine);
        }

        /// <summary>
        /// GS k m: m of 65 or more is followed by a length byte, below 65 the data ends with NUL.
        /// </summary>
        private static int Barcode(string job, int i, StringBuilder text)
        {
            if (i >= job.Length) return i;
            char m = job[i++];
            string data;
            if (m >= (char)65)
            {
                int length = i < job.Length ? job[i++] : 0;
                if (i + length > job.Length) length = job.Length - i;
                data = job.Substring(i, length);
                i += length;
            }
            else
            {
                int end = job.IndexOf('\0', i);
                if (end < 0) end = job.Length;
                data = job.Substring(i, end - i);
                i = end + 1;
            }
            text.Append("[barcode ").Append(data).Append("]\n");
            return i;
        }
    }
}
