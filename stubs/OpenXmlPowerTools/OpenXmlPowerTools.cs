// Stand-in for the OpenXmlPowerTools library (not served by NuGet here): only the members that
// WordDocumentEditor.AddTOC calls. It reads a part's XML, inserts a table-of-contents field and
// writes the part back; Word fills the field when it opens the document.
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace OpenXmlPowerTools
{
	public static class W
	{
		public static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
		public static readonly XName p = w + "p";
		public static readonly XName pPr = w + "pPr";
		public static readonly XName pStyle = w + "pStyle";
		public static readonly XName r = w + "r";
		public static readonly XName t = w + "t";
		public static readonly XName fldChar = w + "fldChar";
		public static readonly XName fldCharType = w + "fldCharType";
		public static readonly XName instrText = w + "instrText";
		public static readonly XName val = w + "val";
	}

	public static class PtOpenXmlExtensions
	{
		/// <summary>The part's XML, read once and kept with the part until PutXDocument writes it back.</summary>
		public static XDocument GetXDocument(this OpenXmlPart part)
		{
			XDocument xDocument = part.Annotation<XDocument>();
			if (xDocument != null) return xDocument;
			using (Stream stream = part.GetStream())
			using (XmlReader reader = XmlReader.Create(stream))
				xDocument = XDocument.Load(reader);
			part.AddAnnotation(xDocument);
			return xDocument;
		}

		public static void PutXDocument(this OpenXmlPart part)
		{
			XDocument xDocument = part.GetXDocument();
			using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
			using (XmlWriter writer = XmlWriter.Create(stream))
				xDocument.Save(writer);
		}
	}

	public static class TocAdder
	{
		/// <summary>
		/// Inserts before addBefore a title paragraph (style titleStyle) and a TOC field with the given switches,
		/// writes the main part back and asks Word to update the fields when it opens the document.
		/// </summary>
		public static void AddToc(WordprocessingDocument doc, XElement addBefore, string switches, string title, int? rightTabPos, string titleStyle)
		{
			XElement titleParagraph = new XElement(W.p,
				titleStyle == null ? null : new XElement(W.pPr, new XElement(W.pStyle, new XAttribute(W.val, titleStyle))),
				new XElement(W.r, new XElement(W.t, title ?? "Contents")));
			XElement fieldParagraph = new XElement(W.p,
				new XElement(W.r, new XElement(W.fldChar, new XAttribute(W.fldCharType, "begin"))),
				new XElement(W.r, new XElement(W.instrText, new XAttribute(XNamespace.Xml + "space", "preserve"), " " + switches + " ")),
				new XElement(W.r, new XElement(W.fldChar, new XAttribute(W.fldCharType, "separate"))),
				new XElement(W.r, new XElement(W.t, "")),
				new XElement(W.r, new XElement(W.fldChar, new XAttribute(W.fldCharType, "end"))));
			addBefore.AddBeforeSelf(titleParagraph, fieldParagraph);
			doc.MainDocumentPart.PutXDocument();

			DocumentSettingsPart settingsPart = doc.MainDocumentPart.DocumentSettingsPart ?? doc.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
			if (settingsPart.Settings == null) settingsPart.Settings = new Settings();
			if (settingsPart.Settings.GetFirstChild<UpdateFieldsOnOpen>() == null)
				settingsPart.Settings.AddChild(new UpdateFieldsOnOpen() { Val = true });
			settingsPart.Settings.Save();
		}
	}
}
