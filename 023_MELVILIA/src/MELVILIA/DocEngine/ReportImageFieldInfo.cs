/*
 * Describes one extended image field of a form, read from its property's extended properties, for
 * matching against signers in FillTempStorage.
 */
using MELVILIA.Document.MetaInfo;
using PdfSharp.Pdf;

namespace MELVILIA.DocEngine
{
    public  class ReportImageFieldInfo
    {
        public string Name
        {
            get;
            set;
        }
        public int SignPosition
        {
            get;
            set; 
        }

        public bool? IsStamp
        {
            get;
            set; //auto - prop для расширенного формата поля
        }

        public int SideNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Missing ImageNumber gives SignPosition -1; missing ImageType gives a null IsStamp and
        /// SideNumber -1, and an ImageType above 0 marks a stamp field. SideNumber is read from
        /// ImageSide only when ImageType is present.
        /// </summary>
        public ReportImageFieldInfo(PropertyXInfo pInfo)
        {
            Name = pInfo.Name;
            SignPosition = pInfo.ExtendedProperties.Contains(FormattedValuesProviderBase.IMAGENUMBER) ? System.Convert.ToInt32(pInfo.ExtendedProperties[FormattedValuesProviderBase.IMAGENUMBER]) : -1;
            IsStamp = pInfo.ExtendedProperties.Contains(FormattedValuesProviderBase.IMAGETYPE) ? (System.Convert.ToInt32(pInfo.ExtendedProperties[FormattedValuesProviderBase.IMAGETYPE]) > 0) : new bool?(); //задает оттиск.
            SideNumber = pInfo.ExtendedProperties.Contains(FormattedValuesProviderBase.IMAGETYPE) ? System.Convert.ToInt32(pInfo.ExtendedProperties[FormattedValuesProviderBase.IMAGESIDE]) : -1;
        }

        /// <summary>
        /// True only for fields that set an image type and a side of 0 or more.
        /// </summary>
        public bool UserImageField
        {
            get { return IsStamp.HasValue && SideNumber > -1; }
        }
    }
}
