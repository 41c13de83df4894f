/*
 * Stores a note and derives a plain-text version of its HTML contents. ContentPlainText calls
 * ConvertHtml, which parses the HTML with HtmlAgilityPack and walks the tree through ConvertTo and
 * ConvertContentTo, which call each other. The walk writes text into one shared StringWriter.
 */
using System;
using System.IO;
using HtmlAgilityPack;

namespace fensaren.Integration.DTO.Notes
{
    public class Note
    {
        public Guid NoteId { get; set; }
        public string Contents { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public NoteType NoteType { get; set; }
        public Guid PropertyId { get; set; }
        public int InterfaceId { get; set; }

        /// <summary>
        /// The plain text is rebuilt on every read. The setter is empty so serializers can write
        /// the member; any assigned value is discarded.
        /// </summary>
        public string ContentPlainText { get { return ConvertHtml(Contents); } set { } }
        public bool IsPinned { get; set; }
        public string ConvertHtml(string html)
        {
            HtmlDocument doc = new HtmlDocument();
            // Null contents become an empty document, so the result is an empty string.
            doc.LoadHtml(html ?? string.Empty);

            StringWriter sw = new StringWriter();
            ConvertTo(doc.DocumentNode, sw);
            sw.Flush();
            return sw.ToString();
        }
        /// <summary>
        /// Comments are skipped. Document and element nodes recurse into their children. Text nodes
        /// are written unless they sit inside script or style, are an overlapped closing tag, or
        /// are whitespace only.
        /// </summary>
        public void ConvertTo(HtmlNode node, TextWriter outText)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Comment:
                    // don't output comments
                    break;

                case HtmlNodeType.Document:
                    ConvertContentTo(node, outText);
                    break;

                case HtmlNodeType.Text:
                    // script and style must not be output
                    string parentName = node.ParentNode.Name;
                    // Only the direct parent is checked, so text under script or style is dropped
                    // and text under any other tag is kept.
                    if ((parentName == "script") || (parentName == "style"))
                        break;

                    // get text
                    string html = ((HtmlTextNode)node).Text;

                    // is it in fact a special closing node output as text?
                    if (HtmlNode.IsOverlappedClosingElement(html))
                        break;

                    // check the text is meaningful and not a bunch of whitespaces
                    if (html.Trim().Length > 0)
                    {
                        // Text nodes made only of whitespace are never written, so "<b>a</b>
                        // <i>b</i>" gives "ab". Other text keeps its own spacing and has its
                        // entities decoded, so "a &amp; b" becomes "a & b".
                        outText.Write(HtmlEntity.DeEntitize(html));
                    }
                    break;

                case HtmlNodeType.Element:
                    switch (node.Name)
                    {
                        // Each p writes CRLF before its content, so "<p>a</p><p>b</p>" gives
                        // "\r\na\r\nb". Other element names add nothing.
                        case "p":
                            // treat paragraphs as crlf
                            outText.Write("\r\n");
                            break;
                    }

                    if (node.HasChildNodes)
                    {
                        ConvertContentTo(node, outText);
                    }
                    break;
            }
        }
        /// <summary>
        /// Visits children in document order, so the output follows the source order.
        /// </summary>
        private void ConvertContentTo(HtmlNode node, TextWriter outText)
        {
            foreach (HtmlNode subnode in node.ChildNodes)
            {
                ConvertTo(subnode, outText);
            }
        }
    }
}
