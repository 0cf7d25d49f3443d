using System.Drawing;

namespace ZvitInterface.Doc
{
	/// <summary>
	/// Messages of the document editor. The first commit holds no texts for them; each text is the plain wording of its name,
	/// with the places that the callers' string.Format fills. The status stamps that the editor lays over the document
	/// (accepted, returned, in the trash ...) are pictures: each is drawn as a framed stamp bearing the wording of its name.
	/// </summary>
	public static class DocEdit
	{
		public static string BlockDocMessage
		{
			get { return "Block doc message"; }
		}

		public static string BlockDocMessageNet
		{
			get { return "Block doc message net: {0}, {1}"; }
		}

		public static string BlockDocMsg
		{
			get { return "Block doc msg"; }
		}

		public static string CannotExportDocTo1C
		{
			get { return "Cannot export doc to1 c"; }
		}

		public static string CaptWaitingForKvt2
		{
			get { return "Capt waiting for kvt2"; }
		}

		public static string CharcodeDupl
		{
			get { return "Charcode dupl"; }
		}

		public static string CharcodeEmpty
		{
			get { return "Charcode empty"; }
		}

		public static string CheckStateStr
		{
			get { return "Check state str"; }
		}

		public static string CheckWaiting
		{
			get { return "Check waiting"; }
		}

		public static string DF1Message1
		{
			get { return "Df1 message1"; }
		}

		public static string DF1Message10
		{
			get { return "Df1 message10"; }
		}

		public static string DF1Message2
		{
			get { return "Df1 message2"; }
		}

		public static string DF1Message3
		{
			get { return "Df1 message3"; }
		}

		public static string DF1Message4
		{
			get { return "Df1 message4"; }
		}

		public static string DF1Message41
		{
			get { return "Df1 message41: {0}, {1}"; }
		}

		public static string DF1Message5
		{
			get { return "Df1 message5"; }
		}

		public static string DF1Message6
		{
			get { return "Df1 message6"; }
		}

		public static string DF1Message7
		{
			get { return "Df1 message7: {0}"; }
		}

		public static string DF1Message8
		{
			get { return "Df1 message8"; }
		}

		public static string DF1Message9
		{
			get { return "Df1 message9: {0}"; }
		}

		public static string Det1CFooter
		{
			get { return "Det1 c footer"; }
		}

		public static string Det1CHeader
		{
			get { return "Det1 c header"; }
		}

		public static string Det1CRow
		{
			get { return "Det1 c row: {0}, {1}, {2}, {3}"; }
		}

		public static string Det1CRowFooter
		{
			get { return "Det1 c row footer: {0}, {1}"; }
		}

		public static string Det1CRowHeader
		{
			get { return "Det1 c row header: {0}"; }
		}

		public static string DocSendSttStr1
		{
			get { return "Doc send stt str1"; }
		}

		public static string DocSendSttStr10
		{
			get { return "Doc send stt str10"; }
		}

		public static string DocSendSttStr11
		{
			get { return "Doc send stt str11"; }
		}

		public static string DocSendSttStr12
		{
			get { return "Doc send stt str12"; }
		}

		public static string DocSendSttStr13
		{
			get { return "Doc send stt str13"; }
		}

		public static string DocSendSttStr14
		{
			get { return "Doc send stt str14"; }
		}

		public static string DocSendSttStr15
		{
			get { return "Doc send stt str15"; }
		}

		public static string DocSendSttStr16
		{
			get { return "Doc send stt str16"; }
		}

		public static string DocSendSttStr17
		{
			get { return "Doc send stt str17"; }
		}

		public static string DocSendSttStr18
		{
			get { return "Doc send stt str18"; }
		}

		public static string DocSendSttStr19
		{
			get { return "Doc send stt str19"; }
		}

		public static string DocSendSttStr2
		{
			get { return "Doc send stt str2"; }
		}

		public static string DocSendSttStr20
		{
			get { return "Doc send stt str20"; }
		}

		public static string DocSendSttStr21
		{
			get { return "Doc send stt str21"; }
		}

		public static string DocSendSttStr22
		{
			get { return "Doc send stt str22"; }
		}

		public static string DocSendSttStr23
		{
			get { return "Doc send stt str23"; }
		}

		public static string DocSendSttStr24
		{
			get { return "Doc send stt str24"; }
		}

		public static string DocSendSttStr3
		{
			get { return "Doc send stt str3: {0}"; }
		}

		public static string DocSendSttStr4
		{
			get { return "Doc send stt str4"; }
		}

		public static string DocSendSttStr5
		{
			get { return "Doc send stt str5: {0}"; }
		}

		public static string DocSendSttStr7
		{
			get { return "Doc send stt str7"; }
		}

		public static string DocSendSttStr8
		{
			get { return "Doc send stt str8"; }
		}

		public static string DocSendSttStr9
		{
			get { return "Doc send stt str9"; }
		}

		public static string ECPMsg
		{
			get { return "Ecp msg"; }
		}

		public static Bitmap ERAN_Reg
		{
			get { return DrawStamp("Eran reg"); }
		}

		public static string EditBuhDoc
		{
			get { return "Edit buh doc"; }
		}

		public static string ErrorHeaderStr
		{
			get { return "Error header str: {0}, {1}"; }
		}

		public static string ErrorsAbsent
		{
			get { return "Errors absent"; }
		}

		public static string ExportProtocol
		{
			get { return "Export protocol"; }
		}

		public static string IBANProtocolHeader
		{
			get { return "Iban protocol header"; }
		}

		public static string ImportProtoCaption
		{
			get { return "Import proto caption"; }
		}

		public static string LoadDocError
		{
			get { return "Load doc error"; }
		}

		public static string MainOrgAddrAbsent
		{
			get { return "Main org addr absent"; }
		}

		public static string MoveDocToArchive
		{
			get { return "Move doc to archive"; }
		}

		public static string MovedToArchiveFew
		{
			get { return "Moved to archive few"; }
		}

		public static string MovedToArchiveOne
		{
			get { return "Moved to archive one"; }
		}

		public static string NameEmpty
		{
			get { return "Name empty"; }
		}

		public static string NeedSendDPA
		{
			get { return "Need send dpa"; }
		}

		public static string NewOperStr2
		{
			get { return "New oper str2"; }
		}

		public static string NewOperStr3WithDocName
		{
			get { return "New oper str3 with doc name: {0}"; }
		}

		public static string NewOperStr4
		{
			get { return "New oper str4"; }
		}

		public static string NewOperStr4WithDocName
		{
			get { return "New oper str4 with doc name: {0}"; }
		}

		public static string NewOperStr6
		{
			get { return "New oper str6"; }
		}

		public static string NoSendMess
		{
			get { return "No send mess: {0}"; }
		}

		public static string NoVerify
		{
			get { return "No verify"; }
		}

		public static string NotFoundPacketDoc
		{
			get { return "Not found packet doc: {0}"; }
		}

		public static string OverdueFootter
		{
			get { return "Overdue footter"; }
		}

		public static string OverdueFootterOne
		{
			get { return "Overdue footter one"; }
		}

		public static string OverdueHeader
		{
			get { return "Overdue header"; }
		}

		public static string OverdueHeaderOne
		{
			get { return "Overdue header one"; }
		}

		public static string ProtSendCaption
		{
			get { return "Prot send caption"; }
		}

		public static string ProtSendStateMess2
		{
			get { return "Prot send state mess2"; }
		}

		public static string ProtSendStateMess3
		{
			get { return "Prot send state mess3"; }
		}

		public static string ProtSendStateMess4
		{
			get { return "Prot send state mess4"; }
		}

		public static string ProtSendStateMess5
		{
			get { return "Prot send state mess5"; }
		}

		public static string ProtSendStateMess6
		{
			get { return "Prot send state mess6"; }
		}

		public static string ReplaceFile
		{
			get { return "Replace file"; }
		}

		public static string RstDocBlockMessageNet
		{
			get { return "Rst doc block message net: {0}, {1}"; }
		}

		public static string SaveCryptedDoc
		{
			get { return "Save crypted doc"; }
		}

		public static string SaveDocStr
		{
			get { return "Save doc str: {0}"; }
		}

		public static string SaveExpFileMess
		{
			get { return "Save exp file mess"; }
		}

		public static string SaveExpFilesMess
		{
			get { return "Save exp files mess"; }
		}

		public static string SaveFileErrorMsg
		{
			get { return "Save file error msg: {0}, {1}"; }
		}

		public static string SaveFileMess
		{
			get { return "Save file mess"; }
		}

		public static string SendResMessWithName
		{
			get { return "Send res mess with name: {0}"; }
		}

		public static string SendWaiting
		{
			get { return "Send waiting"; }
		}

		public static string SignWaiting
		{
			get { return "Sign waiting"; }
		}

		public static string StatusRepPageAvailableCountStr
		{
			get { return "Status rep page available count str: {0}"; }
		}

		public static string StatusRepPageCountStr
		{
			get { return "Status rep page count str: {0}"; }
		}

		public static string SysCheckErrorStr
		{
			get { return "Sys check error str: {0}, {1}, {2}"; }
		}

		public static Bitmap docApproved
		{
			get { return DrawStamp("Doc approved"); }
		}

		public static Bitmap docInTrash
		{
			get { return DrawStamp("Doc in trash"); }
		}

		public static Bitmap docRejected
		{
			get { return DrawStamp("Doc rejected"); }
		}

		public static Bitmap docRestoreFromTrash
		{
			get { return DrawStamp("Doc restore from trash"); }
		}

		public static Bitmap imageAccepted3
		{
			get { return DrawStamp("Image accepted3"); }
		}

		public static Bitmap imageReturned3
		{
			get { return DrawStamp("Image returned3"); }
		}

		public static Bitmap imgAccepted2
		{
			get { return DrawStamp("Img accepted2"); }
		}

		public static Bitmap imgNotAccepted2
		{
			get { return DrawStamp("Img not accepted2"); }
		}

		public static Bitmap imgPartnDelivered2
		{
			get { return DrawStamp("Img partn delivered2"); }
		}

		public static Bitmap imgPartnImported2
		{
			get { return DrawStamp("Img partn imported2"); }
		}

		public static Bitmap imgPartnImported3
		{
			get { return DrawStamp("Img partn imported3"); }
		}

		public static Bitmap imgPartnReturned2
		{
			get { return DrawStamp("Img partn returned2"); }
		}

		private static Bitmap DrawStamp(string text)
		{
			Bitmap image = new Bitmap(240, 80);
			using (Graphics g = Graphics.FromImage(image))
			using (Pen frame = new Pen(Color.FromArgb(40, 60, 160), 4))
			using (SolidBrush ink = new SolidBrush(Color.FromArgb(40, 60, 160)))
			using (Font font = new Font(FontFamily.GenericSansSerif, 16f, FontStyle.Bold, GraphicsUnit.Pixel))
			using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				g.Clear(Color.Transparent);
				g.DrawRectangle(frame, 4, 4, 231, 71);
				g.DrawString(text, font, ink, new RectangleF(8, 8, 223, 63), centre);
			}
			return image;
		}
	}
}
