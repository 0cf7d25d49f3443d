using System.Text;
using System.Runtime.Serialization;
using System.Drawing;
using System.Data;

namespace MELVILIA.Report
{
    /// <summary>
    /// Абстрактный класс, предназначенный для сериализации/десериализации объектов
    /// </summary>
    public abstract class Serializator
    {
        /// <summary>
        /// десериализовать цвет
        /// </summary>
        /// <param name="info">параметры из конструктора деериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем из AddColor(...))</param>
        /// <returns>десериализуемый объект</returns>
        public static Color GetColor(SerializationInfo info, string name)
        {
            // The colour is stored as a single ARGB Int32, so named or system colours come back as
            // plain ARGB colours.
            return Color.FromArgb(info.GetInt32(name));
        }

        /// <summary>
        /// сериализовать цвет
        /// </summary>
        /// <param name="info">параметры, котторые будут использоваться при десериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем в GetColor(...))</param>
        /// <param name="value">сериализуемый цвет</param>
        public static void AddColor(SerializationInfo info, string name, Color value)
        {
            // The key must be the same name that GetColor is later called with.
            info.AddValue(name, value.ToArgb());
        }

        /// <summary>
        /// десериализовать кисть (пока без дополнительных параметров)
        /// </summary>
        /// <param name="info">параметры из конструктора деериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем из AddBrush(...))</param>
        /// <returns>десериализуемый объект</returns>
        public static Brush GetBrush(SerializationInfo info, string name)
        {
            // Always returns a SolidBrush. Only the colour is stored, under the same key as a
            // colour.
            return new SolidBrush(GetColor(info, name));
        }

        /// <summary>
        /// сериализовать кисть (пока без дополнительных параметров)
        /// </summary>
        /// <param name="info">параметры, котторые будут использоваться при десериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем в GetBrush(...))</param>
        /// <param name="value">сериализуемая кисть</param>
        public static void AddBrush(SerializationInfo info, string name, Brush value)
        {
            // Only the colour of a SolidBrush is stored. For any other brush type the as-cast
            // yields null.
            SolidBrush sBrush = value as SolidBrush;
            AddColor(info, name, sBrush != null ? sBrush.Color : Color.Empty);
        }

        /// <summary>
        /// десериализовать форматирование строк
        /// </summary>
        /// <param name="info">параметры из конструктора деериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем из AddStringFormat(...))</param>
        /// <returns>десериализуемый объект</returns>
        public static StringFormat GetStringFormat(SerializationInfo info, string name)
        {
            // The three values are read from keys made of the base name plus fixed suffixes.
            // FormatFlags are not stored, so they take StringFormat's default.
            return new StringFormat()
            {
                Alignment = (StringAlignment)info.GetInt32(name + "_#Alignment"),
                Trimming = (StringTrimming)info.GetInt32(name + "_#Trimming"),
                LineAlignment = (StringAlignment)info.GetInt32(name + "_#VAlignment"),
            };
        }

        /// <summary>
        /// сериализовать форматирование строк
        /// </summary>
        /// <param name="info">параметры, котторые будут использоваться при десериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем в GetStringFormat(...))</param>
        /// <param name="value">сериализуемое форматирование</param>
        public static void AddStringFormat(SerializationInfo info, string name, StringFormat value)
        {
            // The suffixes here must match those in GetStringFormat. LineAlignment is stored under
            // "_#VAlignment".
            int n1 = (int)value.Alignment;
            int n2 = ((int)value.Trimming);
            int n3 = (int)value.LineAlignment;

            info.AddValue(name + "_#Alignment", n1);
            info.AddValue(name + "_#Trimming", n2);
            info.AddValue(name + "_#VAlignment", n3);
        }

        /// <summary>
        /// десериализовать перо
        /// </summary>
        /// <param name="info">параметры из конструктора деериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем из AddPen(...))</param>
        /// <returns>десериализуемый объект</returns>
        public static Pen GetPen(SerializationInfo info, string name)
        {
            // A pen is rebuilt from its colour and width only. Other pen settings are not stored.
            var c = GetColor(info, name + "_#Color");
            var w = info.GetSingle(name + "_#Width");
            return new Pen(c, w);
        }

        /// <summary>
        /// сериализовать перо
        /// </summary>
        /// <param name="info">параметры, котторые будут использоваться при десериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем в GetPen(...))</param>
        /// <param name="value">сериализуемое перо</param>
        public static void AddPen(SerializationInfo info, string name, Pen value)
        {
            AddColor(info, name + "_#Color", value.Color);
            info.AddValue(name + "_#Width", value.Width);
        }

        /// <summary>
        /// десериализовать шрифт
        /// </summary>
        /// <param name="info">параметры из конструктора деериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем из AddFont(...))</param>
        /// <returns>десериализуемый объект</returns>
        public static Font GetFont(SerializationInfo info, string name)
        {
            // The font is rebuilt by family name. If that family is not installed, System.Drawing
            // substitutes another font.
            string f = info.GetString(name + "_#FontFamily");
            float s = info.GetSingle(name + "_#Size");
            FontStyle fs = (FontStyle)info.GetInt32(name + "_#FontStyle");
            GraphicsUnit u = (GraphicsUnit)info.GetInt32(name + "_#GraphicsUnit");

            return new Font(f, s, fs, u);
        }

        /// <summary>
        /// сериализовать шрифт
        /// </summary>
        /// <param name="info">параметры, котторые будут использоваться при десериализации</param>
        /// <param name="name">имя переменной (должно совпадать с именем в GetFont(...))</param>
        /// <param name="value">сериализуемый шрифт</param>
        public static void AddFont(SerializationInfo info, string name, Font value)
        {
            info.AddValue(name + "_#FontFamily", value.FontFamily.Name);
            info.AddValue(name + "_#Size", value.Size);
            // Style and Unit are added as enum values, while GetFont reads them back with
            // GetInt32.
            info.AddValue(name + "_#FontStyle", value.Style);
            info.AddValue(name + "_#GraphicsUnit", value.Unit);
        }
    }
}
