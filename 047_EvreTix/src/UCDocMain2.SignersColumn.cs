using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MessageParsingData = ZvitInterface.MessageParsingData;

namespace EvreTix;

public partial class UCDocMain2
{
    /// <summary>
    /// Writes the signers into the signers tab's column as the document's properties tab writes them (no time stamps
    /// here).
    /// </summary>
    private static void FillDocSignersTab(RichTextBox richTextBox, List<(MessageParsingData.OpSigner signer, DateTime timeSign)> signers)
    {
        Doc.DocProps.UCPropsTab.FillDocSignersTab(richTextBox,
            signers?.Select(s => (s.signer, s.timeSign, DateTime.MinValue)).ToList());
    }
}
