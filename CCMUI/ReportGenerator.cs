using System;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Xml;
using System.Collections.Generic;
using GaldaRio;

namespace CCMUI
{
    /// <summary>
    /// Provides us with a way to format Report XML Files so as to make them renderable in RTL mode.
    /// </summary>
    public class ReportGenerator
    {
        #region constants

        /// <summary>
        /// These XPath paths all use the nm prefix, which is bound to the 2005 report definition
        /// namespace in PrepareXmlDocument. A report definition that uses a different namespace
        /// matches none of them, and it is left unchanged.
        /// </summary>
        const string nmReport = "/nm:Report/nm:Body/nm:ReportItems/nm:Table/nm:TableGroups/nm:TableGroup";
        const string nmHeader = "./nm:Header/nm:TableRows/nm:TableRow";
        const string nmFooter = "./nm:Footer/nm:TableRows/nm:TableRow";
        const string nmTableCells = "./nm:TableCells/nm:TableCell";
        const string nmTableCellsShort = "./nm:TableCells";

        /// <summary>
        /// Namespace
        /// </summary>
        const string schemasmicrosoftcom2005 = @"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
        /// <summary>
        /// Namespace
        /// </summary>
        const string schemasmicrosoftcom = @"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
        /// <summary>
        /// XPath expression used with String.Format to specify a type of XML Node to extract from the ReportDefinition XML
        /// </summary>
        const string nmrdLocID = "//nm:{0}[@rd:LocID]";
        /// <summary>
        /// rd:LocID
        /// </summary>
        const string rdLocID = "rd:LocID";
        /// <summary>
        /// Path to XML Node TextAlign
        /// </summary>
        const string TextAlign = "//nm:TextAlign";
        /// <summary>
        /// Path to XML Node Textbox
        /// </summary>
        const string Textbox = "//nm:Textbox/nm:Style";
        /// <summary>
        /// Path to XML Node Direction
        /// </summary>
        const string Direction = "//nm:Direction";
        /// <summary>
        /// Right to Left Text Writing Direction
        /// This constant is not defined Anywhere in the .NET framework !
        /// For use with the Direction XML Node.
        /// </summary>
        const string RTL = "RTL";
        /// <summary>
        /// Path to XML Node TableRow. enclosed in TableCells of Details XmlNode.
        /// </summary>
        const string nmReport_nmBody = "/nm:Report/nm:Body/nm:ReportItems/nm:Table/nm:Details/nm:TableRows/nm:TableRow/nm:TableCells";
        /// <summary>
        /// XmlNode TableCell
        /// </summary>
        const string TableCell = "nm:TableCell";
        /// <summary>
        /// Path to XML Node TableRow. Enclosed in TableCells of Footer XmlNode.
        /// </summary>
        const string nmReportFooter = "/nm:Report/nm:Body/nm:ReportItems/nm:Table/nm:Footer/nm:TableRows/nm:TableRow";
        /// <summary>
        /// Path to XmlNode TextAlign
        /// </summary>
        const string nmTextAlign = "./nm:TextAlign";

        /// <summary>
        /// Path to XML Node TableRow enclosed in TableCells of Header XML Node
        /// </summary>
        const string nmReport_nmBody_nmTable = "/nm:Report/nm:Body/nm:ReportItems/nm:Table/nm:Header/nm:TableRows/nm:TableRow";
        /// <summary>
        /// Path to XML Node TableCol.
        /// </summary>
        const string nmReport_nmBody_nmReportItems = "/nm:Report/nm:Body/nm:ReportItems/nm:Table/nm:TableColumns";
        /// <summary>
        /// XML Node TableColumn
        /// </summary>
        const string nmTableColumn = "nm:TableColumn";
        /// <summary>
        /// "./"
        /// </summary>
        const string slash = "./";
        /// <summary>
        /// "nm"
        /// For specifying the Namespace in the Reportdefinition (For use with XPath Expressions)
        /// </summary>
        const string nm = "nm";
        /// <summary>
        /// "rd"
        /// For specifying the Namespace in the Reportdefinition (For use with XPath Expressions)
        /// </summary>
        const string rd = "rd";
        /// <summary>
        /// "Value"
        /// </summary>
        const string Value = "Value";
        /// <summary>
        /// "ToolTip"
        /// </summary>
        const string ToolTip = "ToolTip";
        /// <summary>
        /// "Label"
        /// </summary>
        const string Label = "Label";
        /// <summary>
        /// A localizable value that starts with "=" is an expression, not literal text. It is never
        /// translated, because that would replace the formula.
        /// </summary>
        const string equalsign = "=";
        /// <summary>
        /// "Right"
        /// </summary>
        const string Right = "Right";
        /// <summary>
        /// "Left"
        /// </summary>
        const string Left = "Left";

        #endregion

        #region private methods

        /// <summary>
        /// Given a parentNode, it is responsible for reordering childNodes. It is more generic purpose function which applies at a very high
        /// level.Reports are generally table based. Hence there is no way of booking arbitrary space for Right to Left text rendering
        /// from the IDE. Hence a very high level reordering is required to get space for storing text right.
        /// The reordering involves getting all childNodes, storing them so as to recreate them in reverse order, Removing all childNodes
        /// and finally appending nodes in reverse order.
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="childNode"></param>
        /// <param name="doc"></param>
        /// <param name="nsmgr"></param>
        static void ReorderNodes(string parentNode, string childNode, XmlDocument doc, XmlNamespaceManager nsmgr)
        {
            // The child nodes are cloned and stored in reverse order first, then the parent is
            // emptied, then the clones are appended. If the nodes were moved while still walking
            // the live list, the order would break. For example, cells A, B, C become C, B, A.
            // XmlNode.RemoveAll also removes the parent's attributes, so only the reversed
            // children are kept. A parent with no matching children ends up empty.
            XmlNodeList parentNodes = doc.SelectNodes(parentNode, nsmgr);
            foreach (XmlNode node in parentNodes)
            {
                XmlNodeList childNodes = node.SelectNodes(slash + childNode, nsmgr);
                List<XmlNode> nodes = new List<XmlNode>();
                for (int i = childNodes.Count - 1; i >= 0; i--)
                {
                    nodes.Add(childNodes[i].CloneNode(true));
                }
                node.RemoveAll();
                foreach (XmlNode newnode in nodes)
                {
                    node.AppendChild(newnode);
                }
            }
        }

        /// <summary>
        /// For every node matching groupNode, it gets the childNodes, stores them so as to recreate them in reverse order,
        /// removes all children of the node found at parentNode and finally appends the stored nodes in reverse order.
        /// </summary>
        /// <param name="groupNode"></param>
        /// <param name="parentNode"></param>
        /// <param name="childNodes"></param>
        /// <param name="doc"></param>
        /// <param name="nsmgr"></param>
        static void ReorderGroupNodes(string groupNode, string parentNode, string childNodes, XmlDocument doc, XmlNamespaceManager nsmgr)
        {
            // Here the children are found from the group node, but they are put back under the
            // single node that parentNode selects. Every matched group node needs that node, or
            // SelectSingleNode returns null and RemoveAll throws. Children of the target that do
            // not match childNodes are removed and not put back.
            XmlNodeList parentNodes = doc.SelectNodes(groupNode, nsmgr);
            foreach (XmlNode node in parentNodes)
            {
                XmlNodeList childNodeNodes = node.SelectNodes(childNodes, nsmgr);
                XmlNode parentNodePoint = node.SelectSingleNode(parentNode, nsmgr);
                List<XmlNode> nodes = new List<XmlNode>();
                for (int i = childNodeNodes.Count - 1; i >= 0; i--)
                {
                    nodes.Add(childNodeNodes[i].CloneNode(true));
                }
                parentNodePoint.RemoveAll();
                foreach (XmlNode newnode in nodes)
                {
                    parentNodePoint.AppendChild(newnode);
                }
            }
        }

        /// <summary>
        /// This function Iterates through 2 children (Header and Footer) of the Groups tag and reverses the order
        /// of the table cells in each of their rows.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="nsmgr"></param>
        static void ReorderMultipleGroupNodes(XmlDocument doc, XmlNamespaceManager nsmgr)
        {
            // This applies the same clone, empty and reappend reversal to every header row and
            // footer row of every table group. Each row is handled on its own, so a row with cells
            // A, B becomes B, A and the row order stays the same. Every row must have a TableCells
            // child, or the call on the null parent throws.
            XmlNodeList parentNodes = doc.SelectNodes(nmReport, nsmgr);
            foreach (XmlNode node in parentNodes)
            {
                XmlNodeList nmHeaderNodes = node.SelectNodes(nmHeader, nsmgr);
                XmlNodeList nmFooterNodes = node.SelectNodes(nmFooter, nsmgr);
                foreach (XmlNode headerNode in nmHeaderNodes)
                {
                    XmlNodeList childNodes = headerNode.SelectNodes(nmTableCells, nsmgr);
                    XmlNode parentNodePoint = headerNode.SelectSingleNode(nmTableCellsShort, nsmgr);
                    List<XmlNode> nodes = new List<XmlNode>();
                    for (int i = childNodes.Count - 1; i >= 0; i--)
                    {
                        nodes.Add(childNodes[i].CloneNode(true));
                    }
                    parentNodePoint.RemoveAll();
                    foreach (XmlNode newnode in nodes)
                    {
                        parentNodePoint.AppendChild(newnode);
                    }
                }
                foreach (XmlNode footerNode in nmFooterNodes)
                {
                    XmlNodeList childNodes = footerNode.SelectNodes(nmTableCells, nsmgr);
                    XmlNode parentNodePoint = footerNode.SelectSingleNode(nmTableCellsShort, nsmgr);
                    List<XmlNode> nodes = new List<XmlNode>();
                    for (int i = childNodes.Count - 1; i >= 0; i--)
                    {
                        nodes.Add(childNodes[i].CloneNode(true));
                    }
                    parentNodePoint.RemoveAll();
                    foreach (XmlNode newnode in nodes)
                    {
                        parentNodePoint.AppendChild(newnode);
                    }
                }

            }
        }

        /// <summary>
        /// The point where all the Meaningful work happens.
        /// ---> Translates the localizable Value, ToolTip and Label nodes of the supplied Reportdefinition XML and uses the other
        /// private static methods in this class to reverse the Reportdefinition XML
        /// In a format where the Report would be rendered in RTL mode. It is assumed that all column counts and sizing of the columns would be handled externally.
        /// You must however make sure that in TextBox>Style>TextAlign nodes are present that are right aligned.
        /// </summary>
        /// <param name="doc"></param>
        static void PrepareXmlDocument(XmlDocument doc)
        {
            // The steps run in this order: translate the text, mirror the alignment, fill in
            // missing alignments, set the direction, then reverse cells and columns. The insertion
            // step clones an existing TextAlign node, so it needs the swap loop to have run first.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace(nm, schemasmicrosoftcom2005);
            nsmgr.AddNamespace(rd, schemasmicrosoftcom);
            foreach (string key in new string[] { Value, ToolTip, Label })
            {
                // Value, ToolTip and Label nodes are translated only when they carry an rd:LocID
                // attribute. That attribute is the key passed to Linguist.Phrase. Empty text is
                // translated too, because the check allows null or empty text as well as text
                // without a leading "=".
                foreach (XmlNode node in doc.DocumentElement.SelectNodes(string.Format(nmrdLocID, key), nsmgr))
                {
                    string text = node.InnerText;
                    if (string.IsNullOrEmpty(text) || !text.StartsWith(equalsign))
                    {
                        try
                        {
                            string txtPhrase = Linguist.Phrase(node.Attributes[rdLocID].Value);
                            // If the phrase comes back empty, the original text is kept. That way
                            // a missing translation never blanks out a label.
                            if (!string.IsNullOrEmpty(txtPhrase))
                            {
                                node.InnerText = txtPhrase;
                            }
                        }
                        catch (InvalidCastException)
                        {
                            // nothing to do, we encountered DateTime or decimal.
                        }
                    }
                }
            }

            XmlNode nodeToBeInserted = null;

            {
                // Right and Left are swapped, so a column that was aligned to its outer edge stays
                // on the outer edge once the layout is mirrored. Any other value, such as Center,
                // is left as it is. The last node visited becomes the template for the insertion
                // step below.
                XmlNodeList textAlignNodes = doc.SelectNodes(TextAlign, nsmgr);
                foreach (XmlNode textAlignNode in textAlignNodes)
                {
                    if (textAlignNode.InnerText == Right)
                    {
                        textAlignNode.InnerText = Left;
                    }
                    else if (textAlignNode.InnerText == Left)
                    {
                        textAlignNode.InnerText = Right;
                    }
                    nodeToBeInserted = textAlignNode;
                }
                {
                    // this part of the method is added during upgrade to CCM DotNet 4.0
                    //for textboxes
                    XmlNodeList textboxes = doc.SelectNodes(Textbox, nsmgr);
                    foreach (XmlNode textbox in textboxes)
                    {
                        // A textbox style without TextAlign gets a Right node. The node is made by
                        // cloning an existing TextAlign, so it carries the right namespace. If the
                        // document has no TextAlign node at all, nothing is inserted.
                        if (textbox.SelectSingleNode(nmTextAlign, nsmgr) == null && nodeToBeInserted != null)
                        {
                            XmlNode clonedNode = nodeToBeInserted.Clone();
                            clonedNode.RemoveAll();
                            clonedNode.InnerText = Right;
                            textbox.AppendChild(clonedNode);
                        }
                    }
                    // this part of the method is added during upgrade to CCM DotNet 4.0

                    XmlNodeList directionNodes = doc.SelectNodes(Direction, nsmgr);
                    foreach (XmlNode node in directionNodes)
                    {
                        node.InnerText = RTL;
                    }

                    // The order below runs detail cells, then group headers and footers, then
                    // table footer and header cells, and finally the TableColumns list. Because
                    // the columns are reversed as well, each column width still lines up with its
                    // reversed cells. Each call targets a different path, so no set of nodes is
                    // reversed twice, which would restore the original order.
                    ReorderNodes(nmReport_nmBody, TableCell, doc, nsmgr);
                    ReorderMultipleGroupNodes(doc, nsmgr);
                    ReorderGroupNodes(nmReportFooter, nmTableCellsShort, nmTableCells, doc, nsmgr);
                    ReorderGroupNodes(nmReport_nmBody_nmTable, nmTableCellsShort, nmTableCells, doc, nsmgr);
                    ReorderNodes(nmReport_nmBody_nmReportItems, nmTableColumn, doc, nsmgr);
                }
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// It is the entry point for the CCM developers. It accepts the LocalReport instance, whose ReportPath points to the
        /// reportdefinition file, and an optional subReportPath.
        /// The subreport path pointing to the sub report definition can be a "" but the parameter is mandatory.
        /// There should always on no condition be a Main RDLC file which points to a SubReport RDLC file which is refreferncing the MainReport RDLC file.
        /// It will result in an unresolvable circular reference.
        /// This method internally uses the static private methods to create a reverse style Reportdefinition XML that is created in arabic.
        /// You may use this static method directly in your code. There is no need to create an intance of this class at all.
        /// </summary>
        /// <param name="report"></param>
        /// <param name="subReportPath"></param>
        public static void GenerateReportInArabic(LocalReport report, string subReportPath)
        {
            // XmlResolver is set to null, so loading the file does not resolve any external
            // resources the document refers to.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(report.ReportPath);
            PrepareXmlDocument(doc);
            // ReportPath is cleared before LoadReportDefinition. Otherwise the report could go on
            // using the untranslated definition file instead of the translated XML.
            report.ReportPath = string.Empty;
            using (StringReader reader = new StringReader(doc.DocumentElement.OuterXml))
            {
                report.LoadReportDefinition(reader);
            }
            // Only the empty string means there is no subreport. A null value does not equal "",
            // so it is passed on to Load. The subreport is registered under its own path, so the
            // main report has to refer to it by that same name.
            if (subReportPath != "")
            {
                XmlDocument docSubReport = new XmlDocument();
                docSubReport.XmlResolver = null;
                docSubReport.Load(subReportPath);
                PrepareXmlDocument(docSubReport);
                using (StringReader reader = new StringReader(docSubReport.DocumentElement.OuterXml))
                {
                    report.LoadSubreportDefinition(subReportPath, reader);
                }
            }
        }

        /// <summary>
        /// Checks the current language of the CCM and generates an Arabic version of the RDLC report if required.
        /// </summary>
        /// <param name="report"></param>
        public static void GeneratReportAsArabic(LocalReport report)
        {
            try
            {
                // Only a culture named exactly "ar" matches. A specific culture such as ar-SA has
                // a different Name and keeps the normal layout. Every exception is swallowed, so a
                // failure here never stops the report from being shown.
                if (GaldaRio.ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
                {
                    GenerateReportInArabic(report, "");
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
