/*
 * Serializes an XElement as an indented XML document and writes it to a file. WriteTo renders the
 * element into memory through an XmlWriter and returns the text. The string overload of SaveToFile
 * then writes that text to disk.
 */
using System;
using System.Text;
using System.Xml.Linq;
using System.Data.Common;
using System.Xml;
using System.IO;

namespace BravaNor.Framework.Storage.IO
{
    class XmlElementFileWriter
    {
        public XmlElementFileWriter()
        {
        }

        private StringBuilder WriteTo(XElement rootElement)
        {
            var writerSettings = new XmlWriterSettings();

            // Without a byte-order mark, decoding the buffer below gives no leading BOM character
            // in the text.
            writerSettings.Encoding = new UTF8Encoding(false);
            writerSettings.Indent = true;
            writerSettings.IndentChars = "  ";
            writerSettings.NewLineChars = Environment.NewLine;

            var stream = new MemoryStream();
            // The writer needs closing before the stream is read, or buffered output may be
            // missing.
            var writer = XmlWriter.Create(stream, writerSettings);

            // Wrapping the element in an XDocument adds an XML declaration to the output.
            var xd = new XDocument(rootElement);

            xd.Save(writer);

            writer.Close();

            var xmlContent = new StringBuilder(writerSettings.Encoding.GetString(stream.ToArray()));

            return xmlContent;
        }

        public void SaveToFile(string outputFileName, string text)
        {
            var encoding = Encoding.UTF8;
            // Encoding.UTF8 writes a byte-order mark at the start of the file.
            System.IO.File.WriteAllText(outputFileName, text, encoding);
            
        }

        public void SaveToFile(string outputFileName, XElement rootElement)
        {
            var fileContent = WriteTo(rootElement);
            this.SaveToFile(outputFileName, fileContent.ToString());
            
        }

    }
}
