// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Report): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>A document of sections; it lays its sections out on pages and writes them as PDF.</summary>
    public class Report
    {
        private readonly List<ReportSection> sections = new List<ReportSection>();

        public ISection AddSection()
        {
            ReportSection section = new ReportSection();
            sections.Add(section);
            return section;
        }

        /// <summary>Lays the sections out on pages.</summary>
        public IProjectionPageCollection Generate()
        {
            ProjectionPageCollection pages = new ProjectionPageCollection();
            foreach (ReportSection section in sections) section.Layout(pages);
            return pages;
        }

        /// <summary>Writes the report to a file: each page as an image in a PDF.</summary>
        public void Publish(string fileName, FileFormat format)
        {
            IProjectionPageCollection pages = Generate();
            List<byte[]> images = new List<byte[]>();
            List<SizeF> sizes = new List<SizeF>();
            const float scale = 2f;
            for (int i = 0; i < pages.Count; i++)
            {
                IProjectionPage page = pages[i];
                using (Bitmap bitmap = new Bitmap((int)(page.Width * scale), (int)(page.Height * scale)))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        g.ScaleTransform(scale, scale);
                        page.Draw(new Graphics.Graphics(g));
                    }
                    using (MemoryStream stream = new MemoryStream())
                    {
                        bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        images.Add(stream.ToArray());
                    }
                    sizes.Add(new SizeF(page.Width, page.Height));
                }
            }
            using (FileStream file = File.Create(fileName))
                PdfImageWriter.Write(file, images, sizes, scale);
        }
    }
}
