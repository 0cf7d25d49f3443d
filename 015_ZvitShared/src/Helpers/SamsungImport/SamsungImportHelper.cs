using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ZvitInterface.CustomImport;

namespace ZvitShared.Helpers.SamsungImport
{
    /// <summary>
    /// Samsung's import of primary documents: the shipping notices (DESADV) and the price protocols (INVOIC) each
    /// joined with the order responses (ORDRSP) of the order they name (the ECOM messages' ORDERNUMBER), and each
    /// such document imported through the server with its order's files.
    /// </summary>
    public static class SamsungImportHelper
    {
        /// <summary>
        /// The shipping notices with their orders: a notice whose order has no response in the orders' repository
        /// is left out and named in the log (one line each).
        /// </summary>
        public static List<ZSamsungComplexImportedItem> LoadInvoicesPortion(SamsungRepository ordersRepo, List<string> invoiceFiles, out List<string> log)
        {
            return LoadPortion(invoiceFiles, CustomImportType.SamsungOrder, new[] { ordersRepo }, ordersRepo, out log);
        }

        /// <summary>
        /// The price protocols with their orders and the other protocols of the same order: a protocol whose order has
        /// no response in the orders' repository is left out and named in the log.
        /// </summary>
        public static List<ZSamsungComplexImportedItem> LoadProtocolPortion(SamsungRepository ordersRepo, SamsungRepository protocolRepo,
            List<string> protocolFiles, out List<string> log)
        {
            return LoadPortion(protocolFiles, CustomImportType.SamsungPriceProtocol, new[] { ordersRepo, protocolRepo }, ordersRepo, out log);
        }

        private static List<ZSamsungComplexImportedItem> LoadPortion(List<string> files, CustomImportType importType, SamsungRepository[] repos,
            SamsungRepository ordersRepo, out List<string> log)
        {
            log = new List<string>();
            var items = new List<ZSamsungComplexImportedItem>();
            foreach (string file in files ?? new List<string>())
            {
                string orderNumber = ReadOrderNumber(file);
                if (string.IsNullOrEmpty(orderNumber))
                {
                    log.Add("Файл " + Path.GetFileName(file) + " не містить номера замовлення (ORDERNUMBER)" + Environment.NewLine);
                    continue;
                }
                List<string> orders = ordersRepo.GetFilesOfOrder(orderNumber);
                if (orders.Count == 0)
                {
                    log.Add("Для файлу " + Path.GetFileName(file) + " не знайдено підтвердження замовлення № " + orderNumber + Environment.NewLine);
                    continue;
                }
                var item = new ZSamsungComplexImportedItem(file, orderNumber, importType);
                foreach (SamsungRepository repo in repos)
                    foreach (string related in repo.GetFilesOfOrder(orderNumber))
                        if (!string.Equals(related, file, StringComparison.OrdinalIgnoreCase) && !item.RelatedFiles.Contains(related, StringComparer.OrdinalIgnoreCase))
                            item.RelatedFiles.Add(related);
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Imports the document through the server (HelperImport.ImportCommonItem, the item's import type): its own file,
        /// with the text of each related file of the repositories given as a parameter under the repository's kind;
        /// on success the related files are marked for the repositories' archive.
        /// </summary>
        public static ImportResultExt ImportDoc(ZSamsungComplexImportedItem item, Ctx ctx, StringBuilder proto, string folderPath, List<SamsungRepository> repos)
        {
            var parameters = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("ORDERNUMBER", item.OrderNumber) };
            var used = new List<KeyValuePair<SamsungRepository, string>>();
            foreach (string related in item.RelatedFiles)
            {
                SamsungRepository repo = repos.FirstOrDefault(r => r.Contains(related));
                if (repo == null || !File.Exists(related))
                    continue;
                parameters.Add(new KeyValuePair<string, string>(repo.Type.ToString(), File.ReadAllText(related)));
                used.Add(new KeyValuePair<SamsungRepository, string>(repo, related));
            }
            ImportResultExt result = HelperImport.ImportCommonItem(item.MainFile, ctx, proto, folderPath, item.ImportType, parameters);
            if (result.Success)
                foreach (KeyValuePair<SamsungRepository, string> entry in used)
                    entry.Key.MarkUsed(entry.Value);
            return result;
        }

        /// <summary>The order number an ECOM message names (its ORDERNUMBER element); null when it names none or cannot be read.</summary>
        public static string ReadOrderNumber(string fileName)
        {
            try
            {
                var document = new XmlDocument();
                document.Load(fileName);
                XmlNodeList nodes = document.GetElementsByTagName("ORDERNUMBER");
                string number = nodes.Count == 0 ? null : nodes[0].InnerText.Trim();
                return string.IsNullOrEmpty(number) ? null : number;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
