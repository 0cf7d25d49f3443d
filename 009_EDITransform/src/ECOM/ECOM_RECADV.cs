/*
 * Converts a document into a RECADV XML message and reads one back, using the shared helpers of
 * ECOMTransformBase. ToXml opens a writer through BeginWriteToXml and writes the top-level fields.
 * It then writes a HEAD element holding the header fields and a packing sequence with one POSITION
 * element per row of a document table, and finishes with EndWriteToXml. Element nesting depends on
 * the order of the start and end calls, so every WriteStartElement must be closed in reverse
 * order. FromXml passes only the root name, the path to the position rows and their field-name
 * prefix to the base overload.
 */
using System;
using System.IO;
using System.Xml;

using MELVILIA.Document;
using MELVILIA.Document.EDI;
using MELVILIA.Document.Data;

namespace EDITransform.ECOM
{
	internal class ECOM_RECADV : ECOMTransformBase, IEDITransform
	{
		#region IEDITransform Members

		/// <summary>
		/// The writer is disposed in the finally block even if a write step throws; BeginWriteToXml
		/// runs before the try, so a failure there leaves nothing to dispose.
		/// </summary>
		public void ToXml(RTFDocument doc, Stream xml)
		{
			EDITransformDoc xmlSchema;
			XmlWriter xmlWriter = null;
			EDITransformTable xmlSchemaTable;
			IDocumentTable documentTable;

			xmlWriter = BeginWriteToXml(doc, xml, "RECADV", out xmlSchema);

			try
			{
				// Fields are written in array order, so reordering the entries reorders the
				// elements in the output; most names are base constants, a few are string
				// literals.
				string[] headFields = {
											FIELD_NUMBER
										,   FIELD_DATE
										,   "RECEPTIONDATE"
										,   FIELD_ORDERNUMBER
										,   FIELD_ORDERDATE
										,   FIELD_DESADVNUMBER
										,   FIELD_DESADVDATE
										,   FIELD_DELIVERYNOTENUMBER
										,   FIELD_DELIVERYNOTEDATE
										,   FIELD_CAMPAIGNNUMBER
										,   FIELD_DOCTYPE
										,	"SUPPLIERORDENUMBER"
										,	FIELD_SUPPLIERORDERDATE
										,   FIELD_TRANSPORTID
										,   "TOTALPACKAGES"
										,   FIELD_INFO
									};

				// Массив с первыми элементами RECADV
				WriteFields(xmlSchema, doc, xmlWriter, headFields);

				// Заголовок сообщения
				xmlWriter.WriteStartElement(TAG_HEAD);
				// Header fields carry the HEAD table prefix, unlike the top-level fields written
				// above.
				string[] headHeadFields = {
												TABLENAME_HEAD+"."+FIELD_SUPPLIER
											,	TABLENAME_HEAD+"."+FIELD_SUPPLIERNAME
											,	TABLENAME_HEAD+"."+FIELD_BUYER
											,	TABLENAME_HEAD+"."+FIELD_DELIVERYPLACE
											,	TABLENAME_HEAD+"."+FIELD_FINALRECIPIENT
											,	TABLENAME_HEAD+"."+FIELD_SENDER
											,	TABLENAME_HEAD+"."+FIELD_SENDERNAME
											,	TABLENAME_HEAD+"."+FIELD_SENDERPHONE
											,	TABLENAME_HEAD+"."+FIELD_SENDERCITY
											,	TABLENAME_HEAD+"."+FIELD_SENDERADRESS
											,	TABLENAME_HEAD+"."+FIELD_RECIPIENT
											,	TABLENAME_HEAD+"."+FIELD_RECIPIENTCODE
											,	TABLENAME_HEAD+"."+FIELD_RECIPIENTNAME
											,	TABLENAME_HEAD+"."+FIELD_RECIPIENTCONTACTFACE
											,	TABLENAME_HEAD+"."+FIELD_RECIPIENTPHONE
											,	TABLENAME_HEAD+"."+FIELD_RECIPIENTCITY
											,	TABLENAME_HEAD+"."+FIELD_RECIPIENTADRESS
											,	TABLENAME_HEAD+"."+FIELD_EDIINTERCHANGEID
										};
				WriteFields(xmlSchema, doc, xmlWriter, headHeadFields);

				xmlWriter.WriteStartElement(TAG_PACKINGSEQUENCE);
				// The packing sequence always gets this constant hierarchical id, even when no
				// position rows follow.
				xmlWriter.WriteElementString(TAG_HIERARCHICALID, "1");
				FindTable(doc, xmlSchema, 1, out xmlSchemaTable, out documentTable);
				if (xmlSchemaTable != null && documentTable != null)
				{
					int documentRowIndex = 0;
					IDocumentRow documentRow;
					// Rows are read from index 0 until GetRow returns null, so an empty or unfound
					// table yields a PACKINGSEQUENCE with no POSITION children.
					while ((documentRow = documentTable.GetRow(documentRowIndex++)) != null)
					{
						
						xmlWriter.WriteStartElement(TAG_POSITION);
						// Массив с полями в строках таблицы PACKINGSEQUENCE.POSITION
						string[] PACKINGSEQUENCE_POSITION = {
																TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+"POSITIONNUMBER"
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_PRODUCT
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_PRODUCTIDSUPPLIER
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_PRODUCTIDBUYER
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_BUYERPARTNUMBER
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_ACCEPTEDQUANTITY
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_DELIVERQUANTITY
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_ORDERQUANTITY
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_DELTAQUANTITY
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_PRICE
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_AMOUNT
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_CONDITIONSTATUS
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_DESCRIPTION
															,	TABLENAME_HEAD+"."+TABLENAME_PACKINGSEQUENCE+"."+TABLENAME_POSITION+"."+FIELD_PACKAGEID
														};
						// Each row supplies its own values, looked up by the full HEAD,
						// PACKINGSEQUENCE, POSITION field path.
						WriteFields(xmlSchema, documentRow, xmlWriter, PACKINGSEQUENCE_POSITION);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
				// Конец PACKINGSEQUENCE

				// Конец заголовка сообщения
				xmlWriter.WriteEndElement();

				// Reached only when every write succeeds, after HEAD has been closed.
				EndWriteToXml(xmlWriter);
			}
			finally
			{
				if (xmlWriter != null)
					((IDisposable)xmlWriter).Dispose();
			}
		}

		public void FromXml(RTFDocument doc, Stream xml)
		{
			// The prefix ends with a dot so field names can be appended directly; it matches the
			// field paths ToXml uses for positions.
			FromXml(doc, xml, "RECADV", "RECADV" + "/HEAD/" + TABLENAME_PACKINGSEQUENCE + "/" + TABLENAME_POSITION, TABLENAME_HEAD + "." + TABLENAME_PACKINGSEQUENCE + "." + TABLENAME_POSITION + ".");
		}

		#endregion
	}
}
