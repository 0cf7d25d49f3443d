/*
 * A two-part panel: the left half shows a bold header over formatted state text, and the right
 * part shows a fixed prompt followed by caller-supplied action links. Link clicks reach
 * LinkClicked subscribers while the whole control is disabled. The left half is kept at half the
 * control's width on each resize. Callers set IsDoc to pick the header and use StateCaption and
 * ActionCaption to fill the two text areas.
 */
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using ZvitData;
using ZvitInterface;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitInterface.Doc;
using ZvitShared;
using LinkClickedEventArgs = Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs;
using LinkClickedEventHandler = Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler;

namespace EvreTix.Doc.DocProps
{
    public partial class UCPropsActions : UserControl
    {
        public UCPropsActions()
        {
            InitializeComponent();
            // Keeps the designer's prompt markup so that ActionCaption can put it in front of the
            // value on set and remove it on get.
            _InitialContent = lblAction.Value.ToString();
            lblAction.LinkClicked += lblAction_LinkClicked;

        }

        private void lblAction_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            if (LinkClicked != null)
            {
                var _ThisEnabledState = this.Enabled; //Передача события, блокирование интерфейса на время работы обработчика события, потом возврат
                try
                {
                    this.Enabled = false;
                    LinkClicked(sender, e);
                }
                finally
                {
                    this.Enabled = _ThisEnabledState;
                }
                // The label's own link opening is stopped only when a subscriber exists; with no
                // subscriber the click keeps its default handling.
                e.OpenLink = false;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string StateCaption
        {
            set
            {
                lblState.Value = value;
            }

            get
            {
                if(lblState.Value != null)
                    return lblState.Value.ToString();
                else return string.Empty;
            }
        }

        string _InitialContent;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string ActionCaption
        {
            set
            {
                // The prompt always comes first, so a value "X" displays as the prompt followed by
                // "X".
                lblAction.Value = _InitialContent + value;
            }

            get
            {
                // Replace removes every copy of the prompt text, including any copy inside the
                // value that was set.
                if (lblAction.Value != null)
                    return lblAction.Value.ToString().Replace(_InitialContent, "");
                else return string.Empty;               
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string StateLabelText
        {
            set
            {
                ultraLabel1.Text = value;
            }

            get
            {
                return ultraLabel1.Text;
            }
        }

        bool _IsDoc;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool IsDoc
        {
            get
            {
                return _IsDoc;
            }
            set
            {
               _IsDoc = value;
                // Until IsDoc is set, the header keeps the designer's text.
                if (_IsDoc)
                {
                    StateLabelText = DocEditAction.DocumentTitle;
                }
                else
                {
                    StateLabelText = DocEditAction.ReportTitle;
                }
            }
        }

        public event LinkClickedEventHandler LinkClicked;

        protected override void OnSizeChanged(EventArgs e)
        {
            // Integer division: a width of 637 gives the left panel 318, and the docked-fill
            // action label takes the rest.
            tableLayout.Width = this.Width / 2;
            base.OnSizeChanged(e);
        }
    }
}
