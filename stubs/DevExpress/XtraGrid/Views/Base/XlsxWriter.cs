// Stand-in for DevExpress.XtraGrid.Views.Base (not served here): writes a view's shown rows as an .xlsx workbook
// (one sheet of inline strings, packed in a stored zip), for GridControl.ExportToXlsx.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;

namespace DevExpress.XtraGrid.Views.Base
{
    internal static class XlsxWriter
    {
        public static void Write(string path, List<string[]> rows)
        {
            var sheet = new StringBuilder();
            sheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
            sheet.Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Count; r++)
            {
                sheet.Append("<row r=\"").Append(r + 1).Append("\">");
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Every value goes in as a text cell, whatever its type, so numbers and dates
                    // arrive in the workbook as strings. DevExpress's data-aware XLSX export
                    // writes them as typed cells instead.
                    sheet.Append("<c r=\"").Append(ColumnName(c)).Append(r + 1).Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">")
                        .Append(SecurityElement.Escape(rows[r][c] ?? "")).Append("</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            var parts = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>"),
                new KeyValuePair<string, string>("_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>"),
                new KeyValuePair<string, string>("xl/workbook.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" " +
                    "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>"),
                new KeyValuePair<string, string>("xl/_rels/workbook.xml.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>"),
                new KeyValuePair<string, string>("xl/worksheets/sheet1.xml", sheet.ToString())
            };
            using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (var w = new BinaryWriter(file))
            {
                var central = new MemoryStream();
                var cw = new BinaryWriter(central);
                foreach (KeyValuePair<string, string> part in parts)
                {
                    byte[] name = Encoding.UTF8.GetBytes(part.Key);
                    byte[] data = Encoding.UTF8.GetBytes(part.Value);
                    uint crc = Crc32(data);
                    uint offset = (uint)file.Position;
                    w.Write(0x04034b50u);
                    w.Write((ushort)20);
                    w.Write((ushort)0);
                    w.Write((ushort)0);
                    w.Write(0u);
                    w.Write(crc);
                    w.Write((uint)data.Length);
                    w.Write((uint)data.Length);
                    w.Write((ushort)name.Length);
                    w.Write((ushort)0);
                    w.Write(name);
                    w.Write(data);
                    cw.Write(0x02014b50u);
                    cw.Write((ushort)20);
                    cw.Write((ushort)20);
                    cw.Write((ushort)0);
                    cw.Write((ushort)0);
                    cw.Write(0u);
                    cw.Write(crc);
                    cw.Write((uint)data.Length);
                    cw.Write((uint)data.Length);
                    cw.Write((ushort)name.Length);
                    cw.Write((ushort)0);
                    cw.Write((ushort)0);
                    cw.Write((ushort)0);
                    cw.Write((ushort)0);
                    cw.Write(0u);
                    cw.Write(offset);
                    cw.Write(name);
                }
                cw.Flush();
                uint start = (uint)file.Position;
                w.Write(central.ToArray());
                w.Write(0x06054b50u);
                w.Write((ushort)0);
                w.Write((ushort)0);
                w.Write((ushort)parts.Count);
                w.Write((ushort)parts.Count);
                w.Write((uint)central.Length);
                w.Write(start);
                w.Write((ushort)0);
            }
        }

        private static string ColumnName(int index)
        {
            string name = "";
            for (index++; index > 0; index = (index - 1) / 26)
            {
                name = (char)('A' + (index - 1) % 26) + name;
            }
            return name;
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
