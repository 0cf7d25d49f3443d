using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvreTix.Planner
{
    /// <summary>
    /// <c>RtfConvert</c> class of the utility classes is RTF text, and text added to SelectionStart and SelectionLength values and SelectionFont and SelectionColor property of RichTextBox control settings. 
    /// </summary>
    /// <example> 
    /// <code> 
    /// <![CDATA[ 
    ///  RtfConvert objRtf=new RtfConvert();
    ///  objRtf.Rtf=@"{\rtf1\plain\b\f2 }";
    ///  MessageBox.Show(objRtf.Rtf);
    ///  objRtf.Clear();
    ///  objRtf.AddText("Hello World",RtfConvert.position.begin,new Font("Microsoft Sans Serif",10,FontStyle.Bold|FontStyle.Underline),Color.Red);
    ///  Console.WriteLine(objRtf.Rtf);
    ///  RtfConvert objRtf2=new RtfConvert("{\\rtf1\\plain\\b\\i colorpt/font1 }",RtfConvert.tip.PlainText);       
    ///  Console.WriteLine(objRtf2.Rtf);
    ///    
    /// ]]> 
    /// </code>
    /// </example>
    internal class RtfConvert
    {
        /// <summary>
        /// Specify the position of the text added.
        /// </summary>
        public enum position { begin, end }

        /// <summary>
        /// Specify the type of text.
        /// </summary>
        public enum tip { RichText, PlainText }

        private RichTextBox richTextBox;

        private RichTextBox addText;		//Additional text RichTextBox.

        #region Constructor
        /// <summary>
        /// Constructor to build an instance RtfConvert-Type.
        /// </summary>
        public RtfConvert()
        {
            // This box is never shown; it is used only to build and convert the text.
            richTextBox = new RichTextBox();
        }

        /// <summary>
        /// Constructor to build an instance RtfConvert- Type.
        /// </summary>
        /// <param name="text">Text string.</param>
        /// <param name="textType">Text types.</param>
        /// <remarks>
        /// <para>if the textType values tip.PlainText , Please refer to tapestry text format such as text.</para>
        /// <para>if the textType values tip.RichText. Requirements meet .net Framework RichTextBox type Rtf text formatting specifications.</para>
        /// </remarks>
        public RtfConvert(string text, tip textType)
        {
            richTextBox = new RichTextBox();
            // Any other value of the type leaves the box empty.
            if (textType == tip.RichText)
                richTextBox.Rtf = text;
            if (textType == tip.PlainText)
                richTextBox.Text = text;
        }
        #endregion

        #region Public Member Variables
        /// <summary>
        /// Get or set a value indicating richTextBox displays and identify the RTF content, including text and control words, such as the formatting of the original information.
        /// </summary>
        public string Rtf
        {
            get { return richTextBox.Rtf; }
            set { richTextBox.Rtf = value; }
        }

        /// <summary>
        /// Get or set a value indicating richTextBox display and identification of plain text.
        /// </summary>
        public string Text
        {
            get { return richTextBox.Text; }
            set { richTextBox.Text = value; }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Add text.
        /// </summary>
        /// <param name="ps">Added to the text location.</param>
        private void AddrichTextBox(position ps)
        {
            try
            {
                //Add to the first.
                if (ps == position.begin)
                {
                    // The new line goes at the end of the snippet, and the snippet is then
                    // inserted at position zero, ahead of all existing content.
                    addText.AppendText("\n");
                    richTextBox.SelectionStart = 0;
                }

                //Add to the end.
                if (ps == position.end)
                {
                    // As at the beginning, the line break is added to the snippet, so text added at the end
                    // is followed by a new line.
                    addText.AppendText("\n");
                    // At the end, so the insertion lands after the final character of the
                    // existing text.
                    richTextBox.SelectionStart = richTextBox.TextLength;
                }
            }
            catch { }
            // The whole snippet box is selected so that its formatted RTF, not just its plain
            // text, is copied.
            addText.SelectAll();
            // Replacing the selection inserts the snippet at the chosen position with its fonts
            // and colours kept.
            richTextBox.SelectedRtf = addText.SelectedRtf;
        }

        /// <summary>
        /// Add text and RichTextBox of the control font and color.
        /// </summary>
        /// <param name="rich">Rich text control.</param>
        /// <param name="font">Add text to font.</param>
        /// <param name="color">Add Color text to.</param>
        private void AddFontAndColor(RichTextBox rich, Font font, Color color)
        {
            // Selecting everything first makes the font and colour apply to the whole content
            // rather than only the current selection.
            rich.SelectAll();
            rich.SelectionFont = font;
            rich.SelectionColor = color;
        }

        /// <summary>
        /// Add text and current cursor positon richTextBox the font and color.
        /// </summary>
        /// <param name="font">Add text to font.</param>
        /// <param name="color">Add Color text to.</param>
        public void AddFontAndColor(Font font, Color color)
        {
            // Unlike the overload used for snippets, this restyles everything already in the main
            // box.
            AddFontAndColor(richTextBox, font, color);
        }

        /// <summary>
        /// Add the RTF header.
        /// </summary>
        /// <param name="rtf">Added the RTF header.</param>
        /// <param name="ps">Add the RTF header position.</param>
        /// <example>
        /// <code>
        /// RtfConvert objRtf=new RtfConvert();
        /// objRtf.AddText("Hello World",RtfConvert.position.begin,new Font("Microsoft Sans Serif",10,FontStyle.Bold|FontStyle.Underline),Color.Red);
        /// Console.WriteLine(objRtf.Rtf);
        /// </code>
        /// </example>
        /// <remarks>
        /// <para>Name alternative to the richTextBox display and recognition of RTF content, including text and control words, as well as the format of the original information.</para>
        /// <para>position.begin : Add to the first.</para>
        /// <para>position.end : Add to the end.</para>
        /// </remarks>
        public void AddRTF(string rtf, position ps)
        {
            // A fresh box per call keeps formatting from an earlier snippet out of this one.
            if (addText != null) addText.Dispose();
            addText = new RichTextBox();
            // Setting Rtf expects well-formed rich text; plain text should go through AddText
            // instead.
            addText.Rtf = rtf;
            AddrichTextBox(ps);
        }

        /// <summary>
        /// Add plain text.
        /// </summary>
        /// <param name="text">Added plain text.</param>
        /// <param name="ps">Position RTF plain text header.</param>
        /// <remarks>
        /// <para>position.begin : Add to the first.</para>
        /// <para>position.end : Add to the end.</para>
        /// </remarks>
        public void AddText(string text, position ps)
        {
            if (addText != null) addText.Dispose();
            addText = new RichTextBox();
            addText.Text = text;
            AddrichTextBox(ps);
        }

        /// <summary>
        /// Add plain text and specified the font and color.
        /// </summary>
        /// <param name="text">Added plain text.</param>
        /// <param name="ps">Position RTF plain text header.</param>
        /// <param name="font">Add text to font.</param>
        /// <param name="color">Add Color text to.</param>
        /// <example>
        /// <code>
        /// RtfConvert objRtf=new RtfConvert();
        /// objRtf.AddText("Hello World",RtfConvert.position.begin,new Font("Microsoft Sans Serif",10,FontStyle.Bold|FontStyle.Underline),Color.Red);
        /// Console.WriteLine(objRtf.Rtf);
        /// </code>
        /// </example>
        /// <remarks>
        /// <para>position.begin : Add to the first.</para>
        /// <para>position.end : Add to the end.</para>
        /// </remarks>
        public void AddText(string text, position ps, Font font, Color color)
        {
            if (addText != null) addText.Dispose();
            addText = new RichTextBox();
            addText.Text = text;
            // Styling is applied inside the snippet box before insertion, so the existing content
            // keeps its own formatting.
            AddFontAndColor(addText, font, color);
            AddrichTextBox(ps);
        }

        /// <summary>
        /// Clear the content.
        /// </summary>
        public void Clear()
        {
            // Only the main content is cleared; the last snippet box is replaced on the next add.
            richTextBox.Clear();
        }
        #endregion
    }
}
