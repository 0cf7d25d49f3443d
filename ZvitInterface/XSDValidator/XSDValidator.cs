using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace ZvitInterface.XSDValidator
{
	/// <summary>
	/// Checks a report's XML against its form's approved XSD, with the common types' XSD and the product's types that the
	/// form's XSD includes; each error goes to the errors (with its line and position), each warning to the warnings.
	/// </summary>
	[Serializable]
	public class XSDValidator
	{
		/// <summary>True when the document matches the schemas; the form's code and its visual document name the report.</summary>
		public bool ValidateDocument(long idForm, MELVILIA.Document.VisualDocument visualDoc, Stream docStream, Stream formXsdStream, Stream commonTypesStream,
			Stream zvitTypesStream, StringBuilder errors, StringCollection warnings, object extension)
		{
			XmlSchemaSet schemas = new XmlSchemaSet { XmlResolver = null };
			foreach (Stream stream in new[] { commonTypesStream, zvitTypesStream, formXsdStream })
			{
				if (stream == null || stream.Length == 0)
					continue;
				using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null, CloseInput = false }))
				{
					XmlSchema schema = XmlSchema.Read(reader, null);
					if (schema != null)
						schemas.Add(schema);
				}
			}
			int errorCount = 0;
			XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = schemas, XmlResolver = null, CloseInput = false };
			settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
			settings.ValidationEventHandler += (sender, e) =>
			{
				string text = string.Format("Рядок {0}, символ {1}: {2}", e.Exception.LineNumber, e.Exception.LinePosition, e.Message);
				if (e.Severity == XmlSeverityType.Warning)
				{
					warnings?.Add(text);
				}
				else
				{
					errorCount++;
					errors?.AppendLine(text);
				}
			};
			using (XmlReader reader = XmlReader.Create(docStream, settings))
			{
				while (reader.Read())
				{
				}
			}
			return errorCount == 0;
		}
	}
}
