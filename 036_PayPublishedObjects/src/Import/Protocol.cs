/*
 * Reports import progress through a WinForms RichTextBox and a main ProgressBar, plus extra bars
 * kept by number in lstProcess. The import code sets a maximum with SetMaxProgress and then
 * advances with PerfomStep once per row. Every numbered method first creates a new ProgressBar for
 * an unknown number, so calls never fail on a missing key. AppendText writes colored messages and
 * remembers the last one for GetText and GetTextColor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace PayPublishedObjects.Import
{
    public class Protocol
    {
        private string Text = string.Empty;
        private Color textColor = Color.Black;

        /// <summary>
        /// Numbered bars are created on demand and are not placed on any form by this class.
        /// </summary>
        public Dictionary<int, ProgressBar> lstProcess = new Dictionary<int, ProgressBar>();
        public RichTextBox rtbMessage;
        public ProgressBar pbrProcess;

        public Protocol()
        {
            rtbMessage = new RichTextBox();
            pbrProcess = new ProgressBar();
            stepDelegate = PerfomValue;
        }

        public Protocol(RichTextBox rtbMessage, ProgressBar pbrProcess)
        {
            this.rtbMessage = rtbMessage;
            this.pbrProcess = pbrProcess;
            stepDelegate = PerfomValue;
        }

        /// <summary>
        /// Appends a message and colors only the appended range, then resets the selection length
        /// so later text takes no color from it.
        /// </summary>
        public void AppendText(string text, Color color)
        {
            int start = rtbMessage.Text.Length;
            // When the new text would exceed MaxLength, the whole log is cleared first, so older
            // messages are dropped rather than truncated.
            if (start + text.Length > rtbMessage.MaxLength)
            {
                rtbMessage.Clear();
                start = rtbMessage.Text.Length;
            }
            rtbMessage.AppendText(text);
            rtbMessage.SelectionStart = start;
            rtbMessage.SelectionLength = text.Length;
            rtbMessage.SelectionColor = color;
            rtbMessage.SelectionLength = 0;
            Text = text;
            textColor = color;
        }

        /// <summary>
        /// Setting a new maximum also resets the bar to its minimum, so each table's progress
        /// starts from the beginning.
        /// </summary>
        public void SetMaxProgress(int max)
        {
            pbrProcess.Maximum = max;
            pbrProcess.Value = pbrProcess.Minimum;
        }

        public void SetMaxProgress(int numProcess, int max)
        {
            if (!lstProcess.ContainsKey(numProcess))
            {
                lstProcess.Add(numProcess, new ProgressBar());
            }

            lstProcess[numProcess].Maximum = max;
            lstProcess[numProcess].Value = lstProcess[numProcess].Minimum;
        }

        private AddValue stepDelegate;

        private delegate void AddValue();

        public void PerfomValue()
        {
        }

        /// <summary>
        /// Never moves past Maximum; further steps are ignored once the bar is full.
        /// </summary>
        public void PerfomStep()
        {
            if (pbrProcess.Value + 1 <= pbrProcess.Maximum)
            {
                pbrProcess.Value += 1;
            }
        }

        /// <summary>
        /// A step that would pass Maximum is ignored entirely: with value 98, maximum 100 and step
        /// 5 the value stays 98.
        /// </summary>
        public void PerfomStepVal(int stepVal)
        {
            if (pbrProcess.Value + stepVal <= pbrProcess.Maximum)
            {
                pbrProcess.Value += stepVal;
            }
        }

        public void PerfomStep(int numProcess)
        {
            if (!lstProcess.ContainsKey(numProcess))
            {
                lstProcess.Add(numProcess, new ProgressBar());
            }

            if (lstProcess[numProcess].Value + 1 <= lstProcess[numProcess].Maximum)
            {
                lstProcess[numProcess].Value += 1;
            }
        }

        /// <summary>
        /// Unlike PerfomStepVal, an overflowing step fills the bar: with value 98, maximum 100 and
        /// step 5 the value becomes 100.
        /// </summary>
        public void PerfomStep(int numProcess, int stepVal)
        {
            if (!lstProcess.ContainsKey(numProcess))
            {
                lstProcess.Add(numProcess, new ProgressBar());
            }

            if (lstProcess[numProcess].Value + stepVal <= lstProcess[numProcess].Maximum)
            {
                lstProcess[numProcess].Value += stepVal;
            }
            else
            {
                lstProcess[numProcess].Value = lstProcess[numProcess].Maximum;
            }
        }

        public void ClearProgressBar()
        {
            pbrProcess.Value = pbrProcess.Minimum;
        }

        public void ClearProgressBar(int numProcess)
        {
            if (!lstProcess.ContainsKey(numProcess))
            {
                lstProcess.Add(numProcess, new ProgressBar());
            }

            lstProcess[numProcess].Value = lstProcess[numProcess].Minimum;
        }


        public string GetText()
        {
            return Text;
        }

        public Color GetTextColor()
        {
            return textColor;
        }

        public int GetMin()
        {
            return pbrProcess.Minimum;
        }

        public int GetMax()
        {
            return pbrProcess.Maximum;
        }

        public int GetVal()
        {
            return pbrProcess.Value;
        }

        /// <summary>
        /// Asking about an unknown number creates a default bar, so a query alone adds an entry to
        /// lstProcess.
        /// </summary>
        public int GetMin(int numProcess)
        {
            if (!lstProcess.ContainsKey(numProcess))
            {
                lstProcess.Add(numProcess, new ProgressBar());
            }

            return lstProcess[numProcess].Minimum;
        }

        public int GetMax(int numProcess)
        {
            if (!lstProcess.ContainsKey(numProcess))
            {
                lstProcess.Add(numProcess, new ProgressBar());
            }

            return lstProcess[numProcess].Maximum;
        }

        public int GetVal(int numProcess)
        {
            if (!lstProcess.ContainsKey(numProcess))
            {
                lstProcess.Add(numProcess, new ProgressBar());
            }

            return lstProcess[numProcess].Value;
        }
    }
}
