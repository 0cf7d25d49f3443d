/*
 * Holds a wizard's caption and its steps, which are looked up by number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PayGUI.Wizards;

public class WizardListItem
{
    public bool ImageExec;

    public string Caption;

    public List<WizardItem> ListItem;

    public WizardListItem()
    {
        ImageExec = false;
        Caption = string.Empty;
        ListItem = new List<WizardItem>();
    }

    /// <summary>
    /// Returns the first step with this number, or a new blank WizardItem (number 0, empty name)
    /// instead of null when none matches.
    /// </summary>
    public WizardItem GetItem(int num)
    {
        WizardItem wizardItem = new WizardItem();
        foreach (WizardItem item in ListItem)
        {
            if (item.Num == num)
            {
                return item;
            }
        }

        return wizardItem;
    }

    /// <summary>
    /// On every call, builds a new control of the first matching step's type with that step's args,
    /// stores it in Element and returns it; returns null when no step has this number.
    /// </summary>
    public UserControl CreateElement(int num)
    {
        foreach (WizardItem item in ListItem)
        {
            if (item.Num == num)
            {
                item.Element = (UserControl)Activator.CreateInstance(item.TypeElm, item.args);
                return item.Element;
            }
        }

        return null;
    }
}
