/*
 * Reads Firebird server settings from the firebird.conf file in a chosen folder, shows them in the
 * dialog's editors and writes the edited values back. The dictionary `_Params` is the shared
 * state. The constructor first fills it with defaults, which also fixes the set of keys. Then it
 * loads overrides from the file and copies the values into the controls. When Save is clicked, the
 * values flow back into the dictionary and are written to the file. Memory sizes are kept in bytes
 * internally and shown in megabytes.
 */
using Common.UI;
using Infragistics.Win;
using System;

using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.IO;
using Infragistics.Win.Misc;

namespace ConnectionSetup
{
  public partial class FormFBParams : Form
  {
    public const string FB_CFGNAME = "firebird.conf";
    public const int FB_DEFAULTPORT = 3050;

    string _FBConfigPath;
    public int PortNum { get; set; }

    /// <summary>
    /// Keys come only from InitDefaultValues, and LoadConfig reads only keys already present, so
    /// defaults must be filled before any load.
    /// </summary>
    Dictionary<string, long> _Params = new Dictionary<string, long>();
    string serverMode;

    public FormFBParams()
    {
      InitializeComponent();

      if (!Form1.Is1CZvit())
      {
        CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.btDefault, this.btCancel });
      }

      InitDefaultValues();
    } //FormFBParams

    /// <summary>
    /// Chaining to this() runs InitDefaultValues before LoadConfig, so every key exists before the
    /// file is read.
    /// </summary>
    public FormFBParams(string dirPath, int portNum) : this()
    {
      _FBConfigPath = Path.Combine(dirPath, FB_CFGNAME);
      uteFBConf.Text = dirPath;

      nud_Port.Value = PortNum = portNum;

      LoadConfig();
      FillFormValues();

      // When the file has no ServerMode value, the architecture row is hidden and the form is
      // shortened by 30 pixels.
      if (string.IsNullOrEmpty(serverMode))
      {
        ultraLabel8.Visible = uceServerMode.Visible = false;
        Height -= 30;
      }
    } //FormFBParams

    #region Load Save

    private void LoadConfig()
    {
      if (!File.Exists(_FBConfigPath))
      {
        new Exception($@"Файл не знайдено {_FBConfigPath}");
      }
      // Without write permission, nothing is read from the file, and Save and Recommended are
      // disabled.
      if (ConfFile.CheckWritePermission(_FBConfigPath))
      {
        EnableButtons(true);
        List<string> comparams = new List<string>(_Params.Keys);

        foreach (var param in comparams)
        {
          // Suffixes are case-insensitive after ToUpper: "64m" becomes "64M", so 64 becomes 64 *
          // 1024 * 1024 = 67108864 bytes.
          string v = ConfFile.GetValue(_FBConfigPath, param).ToUpper();
          if (!string.IsNullOrEmpty(v))
          {
            if(v.EndsWith("G"))
            {
              _Params[param] = GbToByte(Convert.ToInt64(v.Substring(0, v.IndexOf('G'))));
            }
            else if (v.EndsWith("M"))
            {
              _Params[param] = MbToByte(Convert.ToInt64(v.Substring(0, v.IndexOf('M'))));
            }
            else if (v.EndsWith("K"))
            {
              _Params[param] = KbToByte(Convert.ToInt64(v.Substring(0, v.IndexOf('K'))));
            }
            else {
              _Params[param] = Convert.ToInt64(v);
            }
          }
          else if (param == "LockGrantOrder")
          {
            // -1 marks LockGrantOrder as absent from the file; the checkbox is then hidden and the
            // key is not written back. Other empty keys keep their defaults.
            _Params[param] = -1;
          }
        }
        serverMode = ConfFile.GetValue(_FBConfigPath,"ServerMode");

      }
      else
      {
        MessageBox.Show(string.Format(ConnectionSetup.Properties.Resources.NotWriteableFileMes, _FBConfigPath));
        EnableButtons(false);

      }
    } //LoadConfig
    private void SaveConfig()
    {

      foreach (var param in _Params)
      {
        if (param.Key == "LockGrantOrder" && param.Value == -1)
        {
          continue;
        }
        ConfFile.SetValue(_FBConfigPath, param.Key, param.Value);
      }
      if (!string.IsNullOrEmpty(serverMode))
      {
        ConfFile.SetValue(_FBConfigPath, "ServerMode", serverMode);
      }
    } //SaveConfig

    #endregion

    private void uteFBConf_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {

      FolderBrowserDialog dialog = new FolderBrowserDialog();
      dialog.SelectedPath = uteFBConf.Text;
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        uteFBConf.Text = dialog.SelectedPath;
        _FBConfigPath = Path.Combine(uteFBConf.Text, FB_CFGNAME);
        LoadConfig();
        FillFormValues();
      }
    } //uteFBConf_EditorButtonClick

    #region Init Fill Values

    private void InitDefaultValues() //Init Default values
    {
      // The port keeps its current value when already present; btDefault_Click relies on this to
      // reset everything except the port.
      if (!_Params.ContainsKey("RemoteServicePort")) //if dont fill from config
      {
        _Params["RemoteServicePort"] = FB_DEFAULTPORT;
      }

      _Params["LockGrantOrder"] = 1;

      //CpuAffinityMask
      int processorVal = Environment.ProcessorCount;

      // Sets the lowest N bits, one per CPU, capped at four: 2 CPUs gives binary 11 = 3, and 8
      // CPUs gives 15. These match the combo's data values.
      switch (processorVal)  //values in FireBird
      {
        case 1:
          _Params["CpuAffinityMask"] = 1;
          break;
        case 2:
          _Params["CpuAffinityMask"] = 3;
          break;
        case 3:
          _Params["CpuAffinityMask"] = 7;
          break;
        default:
          _Params["CpuAffinityMask"] = 15;
          break;
      }

      _Params["LockMemSize"] = _Params["TempBlockSize"] = 1048576;
      _Params["TempCacheLimit"] = 201326592; // 192 mb 192 * 1024 * 1024
      _Params["DefaultDbCachePages"] = 32768;

    } //InitDefaultValues

    /// <summary>
    /// Setting a NumericUpDown value outside its Minimum and Maximum throws. For example, a
    /// LockMemSize under 1 MB truncates to 0, which is below that editor's minimum of 1.
    /// </summary>
    private void FillFormValues()
    {
      nud_Port.Value = _Params["RemoteServicePort"];

      if (_Params["LockGrantOrder"] == -1)
      {
        uceLockGrantOrder.Visible = false;
      }
      else
      {
        uceLockGrantOrder.Checked = _Params["LockGrantOrder"] == 1;
      }
      uceCpuAffinityMask.Value = _Params["CpuAffinityMask"];
      nudLockMemSize.Value = ByteToMb(_Params["LockMemSize"]);
      nudTempBlockSize.Value = ByteToMb(_Params["TempBlockSize"]);
      nupTempCacheLimit.Value = ByteToMb(_Params["TempCacheLimit"]);
      nupDefaultDbCachePages.Value = _Params["DefaultDbCachePages"];

      uceServerMode.Value = serverMode;

    } //FillFormValues

    /// <summary>
    /// Megabyte values are converted back to bytes, so any sub-megabyte part read from the file is
    /// lost on save.
    /// </summary>
    private void FillValuesFromForm()
    {
      _Params["RemoteServicePort"] = Convert.ToInt32(nud_Port.Value);
      if (!uceLockGrantOrder.Visible)
      {
        _Params["LockGrantOrder"] = -1;
      }
      else if (uceLockGrantOrder.Checked)
      {
        _Params["LockGrantOrder"] = 1;
      }
      else { _Params["LockGrantOrder"] = 0; }
      _Params["CpuAffinityMask"] = Convert.ToInt32(uceCpuAffinityMask.Value);
      _Params["LockMemSize"] = MbToByte(Convert.ToInt64(nudLockMemSize.Value));
      _Params["TempBlockSize"] = MbToByte(Convert.ToInt64(nudTempBlockSize.Value));
      _Params["TempCacheLimit"] = MbToByte(Convert.ToInt64(nupTempCacheLimit.Value));
      _Params["DefaultDbCachePages"] = Convert.ToInt32(nupDefaultDbCachePages.Value);

      serverMode = Convert.ToString(uceServerMode.Value);
    } //FillValuesFromForm

    #endregion

    #region UI elements click
    private void btDefault_Click(object sender, EventArgs e) //Set default values
    {
      // Capturing the form first keeps the user's port, because InitDefaultValues does not
      // overwrite an existing RemoteServicePort.
      FillValuesFromForm();

      InitDefaultValues();
      FillFormValues();
    }

    /// <summary>
    /// btOK has DialogResult.OK, so the dialog closes after this handler. PortNum gives the caller
    /// the saved port.
    /// </summary>
    private void btOK_Click(object sender, EventArgs e)
    {
      FillValuesFromForm();

      SaveConfig();
      PortNum = Convert.ToInt32(nud_Port.Value);

    } //btOK_Click

    #endregion

    private void EnableButtons(bool enable)
    {
      btDefault.Enabled = enable;
      btOK.Enabled = enable;
    } //EnableButtons

    #region Conversion Value

    /// <summary>
    /// Integer division truncates toward zero: 201326592 / 1048576 = 192, and 1572864 gives 1.
    /// </summary>
    private long ByteToMb(long val)
    {
      return val / (1024 * 1024);
    }
    private long MbToByte(long val)
    {
      return val * 1024 * 1024;
    }
    private long KbToByte(long val)
    {
      return val * 1024;
    }
    private long GbToByte(long val)
    {
      // The arithmetic is done in long because val is long: 2 GB is 2147483648, which is beyond
      // the int range.
      return val * 1024 * 1024 * 1024;
    }
    #endregion
  }
}
