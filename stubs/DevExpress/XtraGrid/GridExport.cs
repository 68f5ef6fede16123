// Stand-in for DevExpress XtraGrid: the export of a grid view's rows to Excel files (written from the callers in
// src/). .xlsx is an Office Open XML workbook (a zip package written here, entries stored uncompressed); .xls is
// written as an XML spreadsheet, which Excel opens as a workbook. Every cell is written as the text it shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;

namespace DevExpress.XtraGrid.Views.Grid
{
    internal static class GridExport
    {
        /// <summary>
        /// Writes the rows as an XML spreadsheet whatever the file's extension. DevExpress's
        /// ExportToXls writes a binary Excel 97-2003 (BIFF) workbook instead, so a reader that
        /// expects the binary .xls format cannot open this file.
        /// </summary>
        internal static void WriteSpreadsheetXml(string path, List<string[]> table)
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            xml.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            xml.Append("<Styles><Style ss:ID=\"h\"><Font ss:Bold=\"1\"/></Style></Styles>\r\n");
            xml.Append("<Worksheet ss:Name=\"Sheet1\"><Table>\r\n");
            for (int r = 0; r < table.Count; r++)
            {
                xml.Append("<Row>");
                foreach (string text in table[r])
                {
                    xml.Append(r == 0 ? "<Cell ss:StyleID=\"h\">" : "<Cell>");
                    xml.Append("<Data ss:Type=\"String\">").Append(Escape(text)).Append("</Data></Cell>");
                }
                xml.Append("</Row>\r\n");
            }
            xml.Append("</Table></Worksheet></Workbook>\r\n");
            File.WriteAllText(path, xml.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Every cell here, the header row included, is an inline string of the cell's shown text,
        /// and the header row is bold. DevExpress's XLSX export keeps numbers and dates as typed
        /// cell values, so Excel formulas and number formats see only text in this file.
        /// </summary>
        internal static void WriteXlsx(string path, List<string[]> table)
        {
            StringBuilder sheet = new StringBuilder();
            sheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
            sheet.Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < table.Count; r++)
            {
                sheet.Append("<row r=\"").Append(r + 1).Append("\">");
                for (int c = 0; c < table[r].Length; c++)
                {
                    sheet.Append("<c r=\"").Append(ColumnName(c)).Append(r + 1).Append("\" t=\"inlineStr\"");
                    if (r == 0)
                        sheet.Append(" s=\"1\"");
                    sheet.Append("><is><t xml:space=\"preserve\">").Append(Escape(table[r][c])).Append("</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");

            const string head = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
            Dictionary<string, string> parts = new Dictionary<string, string>();
            parts["[Content_Types].xml"] = head
                + "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>"
                + "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>"
                + "</Types>";
            parts["_rels/.rels"] = head
                + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/>"
                + "</Relationships>";
            parts["xl/workbook.xml"] = head
                + "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                + "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>";
            parts["xl/_rels/workbook.xml.rels"] = head
                + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/>"
                + "<Relationship Id=\"rId2\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/>"
                + "</Relationships>";
            parts["xl/styles.xml"] = head
                + "<styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">"
                + "<fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><b/><sz val=\"11\"/><name val=\"Calibri\"/></font></fonts>"
                + "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills>"
                + "<borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders>"
                + "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>"
                + "<cellXfs count=\"2\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/>"
                + "<xf numFmtId=\"0\" fontId=\"1\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyFont=\"1\"/></cellXfs>"
                + "</styleSheet>";
            parts["xl/worksheets/sheet1.xml"] = sheet.ToString();
            WriteZip(path, parts);
        }

        private static string ColumnName(int index)
        {
            string name = string.Empty;
            index++;
            while (index > 0)
            {
                int rest = (index - 1) % 26;
                name = (char)('A' + rest) + name;
                index = (index - 1) / 26;
            }
            return name;
        }

        private static string Escape(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            StringBuilder clean = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                // Characters XML cannot hold are left out.
                if (c == '\t' || c == '\n' || c == '\r' || c >= ' ')
                    clean.Append(c);
            }
            return SecurityElement.Escape(clean.ToString());
        }

        /// <summary>Writes a zip archive whose entries are stored (no compression).</summary>
        private static void WriteZip(string path, Dictionary<string, string> entries)
        {
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (BinaryWriter writer = new BinaryWriter(file))
            {
                List<byte[]> central = new List<byte[]>();
                ushort time = (ushort)((DateTime.Now.Hour << 11) | (DateTime.Now.Minute << 5) | (DateTime.Now.Second / 2));
                ushort date = (ushort)(((DateTime.Now.Year - 1980) << 9) | (DateTime.Now.Month << 5) | DateTime.Now.Day);
                foreach (KeyValuePair<string, string> entry in entries)
                {
                    byte[] name = Encoding.UTF8.GetBytes(entry.Key);
                    byte[] data = Encoding.UTF8.GetBytes(entry.Value);
                    uint crc = Crc32(data);
                    uint offset = (uint)file.Position;
                    writer.Write(0x04034b50u);
                    writer.Write((ushort)20);
                    writer.Write((ushort)0x0800);
                    writer.Write((ushort)0);
                    writer.Write(time);
                    writer.Write(date);
                    writer.Write(crc);
                    writer.Write((uint)data.Length);
                    writer.Write((uint)data.Length);
                    writer.Write((ushort)name.Length);
                    writer.Write((ushort)0);
                    writer.Write(name);
                    writer.Write(data);
                    using (MemoryStream record = new MemoryStream())
                    using (BinaryWriter recordWriter = new BinaryWriter(record))
                    {
                        recordWriter.Write(0x02014b50u);
                        recordWriter.Write((ushort)20);
                        recordWriter.Write((ushort)20);
                        recordWriter.Write((ushort)0x0800);
                        recordWriter.Write((ushort)0);
                        recordWriter.Write(time);
                        recordWriter.Write(date);
                        recordWriter.Write(crc);
                        recordWriter.Write((uint)data.Length);
                        recordWriter.Write((uint)data.Length);
                        recordWriter.Write((ushort)name.Length);
                        recordWriter.Write((ushort)0);
                        recordWriter.Write((ushort)0);
                        recordWriter.Write((ushort)0);
                        recordWriter.Write((ushort)0);
                        recordWriter.Write(0u);
                        recordWriter.Write(offset);
                        recordWriter.Write(name);
                        recordWriter.Flush();
                        central.Add(record.ToArray());
                    }
                }
                uint centralStart = (uint)file.Position;
                uint centralSize = 0;
                foreach (byte[] record in central)
                {
                    writer.Write(record);
                    centralSize += (uint)record.Length;
                }
                writer.Write(0x06054b50u);
                writer.Write((ushort)0);
                writer.Write((ushort)0);
                writer.Write((ushort)central.Count);
                writer.Write((ushort)central.Count);
                writer.Write(centralSize);
                writer.Write(centralStart);
                writer.Write((ushort)0);
            }
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return ~crc;
        }
    }
}
