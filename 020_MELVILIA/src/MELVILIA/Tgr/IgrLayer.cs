using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace MELVILIA.Tgr
{
    //Описатель слоя данных. При чтении из IGR-файла сливает по кускам все слои данных, в файле может лежать несколько структур таких
    public class IgrLayer
    {
        public byte LayerType;
        public byte Flags;
        public byte IncrementDetailedRowIndex;
        public byte res1;
        public Point Location;
        public Size Size;
        public byte[] xData;
        public int[] Splits;
        public int table_count;

        public IgrStripe LastStripe
        {
            get
            {
                if (Stripes.Count == 0)
                    Stripes.Add(new IgrStripe());
                return Stripes[Stripes.Count - 1];
            }
        }

        public List<IgrStripe> Stripes = new List<IgrStripe>();
        public SortedList all_groups = new SortedList();
        public List<List<IgrStripe>> TableBodies = new List<List<IgrStripe>>();
        public List<List<IgrStripe>> TableFooters = new List<List<IgrStripe>>();
        public SortedList TableHeaders = new SortedList();

        public int header_begin = -1, header_end = -1;
        public int footer_begin = -1, footer_end = -1;

        public IgrLayer() { }

        public IgrLayer(BinaryReader br)
        {
            LayerType = br.ReadByte();
            Flags = br.ReadByte();
            IncrementDetailedRowIndex = br.ReadByte();
            res1 = br.ReadByte();
            Location = new Point(br.ReadInt32(), br.ReadInt32());
            Size = new Size(br.ReadInt32(), br.ReadInt32());

            xData = IgrDoc.ReadXData(br);
        }

        /// <summary>
        /// Из массива байт xData разбираем необходимую нам информацию, если есть, данный обьект (Layer) - достаточно
        /// выделен и определён в IGR-файле, как к-либо Label с описанием
        /// </summary>
        public void ParsexData()
        {
            BinaryReader br = new BinaryReader(new MemoryStream(xData));

            br.ReadBytes(84);   //читаем "RTF|," и точнее хз что
            int tgrps = br.ReadInt32();     //количество групп
            for (int i = 0; i < tgrps; i++)     //читаем в цикле описатели групп
            {
                IgrGroup currgrp = new IgrGroup(br);
                IgrElement oldg = (IgrElement)all_groups[currgrp.parentId];
                if (oldg != null) oldg.Add(currgrp);
                else currgrp.parentId = -1;
                all_groups[currgrp.Id] = currgrp;
            }
        }

        /// <summary>
        /// Каждый обьект Layer разбиваем на страницы, к-е будут впследствии выводиться на дисплей
        /// </summary>
        public void SplitPages()
        {
            //all stripes
            for (int i = 0; i < Stripes.Count; i++)
            {
                Stripes[i].LineNumber = i;
                List<List<IgrStripe>> TableParts = null;
                if (Stripes[i].Fragment.FragmentType == FragmentType.Detailed)
                    TableParts = TableBodies;
                if (Stripes[i].Fragment.FragmentType == FragmentType.Summary)
                    TableParts = TableFooters;
                if (TableParts != null)
                {
                    for (long j = TableParts.Count; j <= Stripes[i].Fragment.GrpId; j++)
                        TableParts.Add(new List<IgrStripe>());
                    TableParts[Convert.ToInt32(Stripes[i].Fragment.GrpId)].Add(Stripes[i]);
                }
            }
            for (int tab = 0; tab < TableBodies.Count; tab++)
            {
                for (int vstripe = 0; vstripe < TableBodies[tab].Count; vstripe++)
                    TableBodies[tab][vstripe].Table = tab;
            }
        }

        /// <summary>
        /// При открытии документа учитываем, что в нём могут существовать разбитые (на страницы) слои данных.
        /// Важные строки идут вначале (page_number == 0) а затем идут всё остальные страницы
        /// </summary>
        public IgrStripe[] PageStripe(int page_number)
        {
            int page_begin, page_end;
            IgrStripe[] PageStripes;

            if (page_number <= Splits.Length)
            {
                page_begin = (page_number == 0) ? 0 : Splits[page_number - 1];
                page_end = (page_number == Splits.Length ? Stripes.Count : Splits[page_number]) - page_begin;
                PageStripes = new IgrStripe[page_end];
                if (page_end > 0)
                {
                    Stripes.CopyTo(page_begin, PageStripes, 0, page_end);
                }
            }
            else
                PageStripes = new IgrStripe[0];
            return PageStripes;
        }

        public IgrStripe[] PageHeader
        {
            get
            {
                int hn = header_begin < 0 ? 0 : ((header_end < 0 ? Stripes.Count : header_end) - header_begin);
                IgrStripe[] HeaderStripes = new IgrStripe[hn];
                if (hn > 0)
                    Stripes.CopyTo(header_begin, HeaderStripes, 0, hn);
                return HeaderStripes;
            }
        }

        public IgrStripe[] PageFooter
        {
            get
            {
                int fn = footer_begin < 0 ? 0 : ((footer_end < 0 ? Stripes.Count : footer_end) - footer_begin);
                IgrStripe[] FooterStripes = new IgrStripe[fn];
                if (fn > 0)
                    Stripes.CopyTo(footer_begin, FooterStripes, 0, fn);
                return FooterStripes;
            }
        }
    }
}
