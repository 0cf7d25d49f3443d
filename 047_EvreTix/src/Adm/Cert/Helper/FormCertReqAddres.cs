/*
 * Edits an address one component at a time, mirrors each editor into an address helper and shows
 * the composed full address in the result box. A dictionary maps each editor control to its
 * address component, and the handlers use it to tell the helper which component changed. Read-only
 * editors change through their "..." and "Х" buttons, and typed editors change through
 * TextChanged; each change refreshes the result text. Closing with OK is cancelled until the
 * index, street and e-mail pass their checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Adm.Cert.Helper
{
  public partial class FormCertReqAddres : ZvitClientInterface.FormZBase
  {
    /// <summary>
    /// Returns the result box text, which the user may edit by hand until the next component change
    /// overwrites it.
    /// </summary>
    public string FullAddress { get { return uteRes.Text; } }
    public string ShortAddress { get { return _AddrHelper.ShortAddress; } }
    public string Email { get { return uteEMAIL.Text; } set { uteEMAIL.Text = value; } }

    /// <summary>
    /// The helper may return null for an unset component; these properties turn that into an empty
    /// string.
    /// </summary>
    public string City { get { return _AddrHelper.GetAddrComponent(AddrComponent.City) ?? string.Empty; } }
    public string Obl { get { return _AddrHelper.GetAddrComponent(AddrComponent.Region) ?? string.Empty; } }
    public string Zip { get { return _AddrHelper.GetAddrComponent(AddrComponent.ZipCode) ?? string.Empty; } }
    public string CityType { get { return _AddrHelper.GetAddrComponent(AddrComponent.CityType) ?? string.Empty; } }

    /// <summary>
    /// Handlers cast the sender to Control and index this map, so any editor wired to editorClick
    /// or textChanged must be registered here or the lookup throws KeyNotFoundException; uteEMAIL
    /// and uteRes are not registered.
    /// </summary>
    private Dictionary<Control, AddrComponent> _EditorComponents = new Dictionary<Control,AddrComponent>();

    private AddrHelper _AddrHelper = new AddrHelper();

    public FormCertReqAddres()
    {
      InitializeComponent();
      if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Web)
      {
        Common.UI.CustomControls.SetButtonsStyle(ubCancel);
      }

      _EditorComponents.Add(uteApartType, AddrComponent.ApartType);
      _EditorComponents.Add(uteApartment, AddrComponent.Apartment);
      _EditorComponents.Add(uteBuilding, AddrComponent.Building);
      _EditorComponents.Add(uteBuildLetter, AddrComponent.BuildLetter);
      _EditorComponents.Add(uteCity, AddrComponent.City);
      _EditorComponents.Add(uteCityType, AddrComponent.CityType);
      _EditorComponents.Add(uteDistrict, AddrComponent.District);
      _EditorComponents.Add(uteCityDistrict, AddrComponent.DistrictCity);
      _EditorComponents.Add(uteRegion, AddrComponent.Region);
      _EditorComponents.Add(uteSection, AddrComponent.Section);
      _EditorComponents.Add(uteStreet, AddrComponent.Street);
      _EditorComponents.Add(uteStreetType, AddrComponent.StreetType);
      _EditorComponents.Add(uteIndex, AddrComponent.ZipCode);
      _EditorComponents.Add(uteCountry, AddrComponent.Country);

      // Setting Text here fires textChanged on the typed editors, which looks up this map, so
      // registration must come first.
      UpdateEditors();
    }

    public void UpdateEditors()
    {
      foreach (KeyValuePair<Control, AddrComponent> kvp in _EditorComponents)
      {
        kvp.Key.Text = _AddrHelper.GetAddrComponent(kvp.Value) ?? string.Empty;
      }
      uteRes.Text = _AddrHelper.GetFullAddress();
    }

    private void editorClick(object sender, EditorButtonEventArgs e)
    {
      // Key "1" ("...") asks the helper to fill the component, and any other key, here "2" ("Х"),
      // clears it; every editor is then reloaded from the helper, not just the sender.
      if (e.Button.Key == "1")
      {
        _AddrHelper.DoComponentAction(_EditorComponents[(Control)sender], AddrAction.Fill, null);
      }
      else
      {
        _AddrHelper.DoComponentAction(_EditorComponents[(Control)sender], AddrAction.Clear, null);
      }
      UpdateEditors();
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      if (Visible)
      {
        CenterToScreen();
      }
      base.OnVisibleChanged(e);
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // Checks run only for OK, in the order index, street, e-mail; the first failure shows its
      // message, focuses that field and cancels the close, skipping the later checks.
      if (DialogResult == DialogResult.OK)
      {
        if (uteIndex.Text.Trim().Length == 0)
        {
          ZvitClientInterface.MsgBox.Show("Поле «Індекс» має бути заповнене.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
          uteIndex.Focus();
          e.Cancel = true;
        }
        else if (uteStreet.Text.Trim().Length == 0)
        {
          ZvitClientInterface.MsgBox.Show("Поле «Вулиця» має бути заповнене.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
          uteStreet.Focus();
          e.Cancel = true;
        }
        else if ((uteEMAIL.Text.Trim().Length == 0) || (!Org.OrgFunc.EMailCheck(uteEMAIL.Text)))
        {
          ZvitClientInterface.MsgBox.Show("Поле «Адреса e-mail» має бути заповнене та мати вірний формат.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
          uteEMAIL.Focus();
          e.Cancel = true;
        }
      }
      base.OnClosing(e);
    }

    private void textChanged(object sender, EventArgs e)
    {
      // Only the result box is recomputed here; the other editors are left as they are.
      _AddrHelper.DoComponentAction(_EditorComponents[(Control)sender], AddrAction.Set, ((Control)sender).Text);
      uteRes.Text = _AddrHelper.GetFullAddress();
    }

    private void keyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // keyPress is also wired to uteBuildLetter, but that editor is not in this test, so it
      // accepts any character.
      if ((sender == uteIndex) || (sender == uteBuilding) || (sender == uteApartment))
      {
        if (CheckKeys(e.KeyChar) == true)
        {
          e.Handled = true;
          return;
        }
      }
    }

    /// <summary>
    /// True means reject: '5' and Backspace give false and pass, 'a' gives true and is blocked.
    /// </summary>
    private bool CheckKeys(char ch) { return (!char.IsDigit(ch) && !char.IsControl(ch)); }

    private void uteSection_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Section also accepts '-', so "2-3" can be typed.
      if (CheckKeys(e.KeyChar) && (e.KeyChar != '-'))
      {
        e.Handled = true;
        return;
      }
    }
  }
}
