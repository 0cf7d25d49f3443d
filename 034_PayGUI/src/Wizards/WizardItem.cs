/*
 * Describes one wizard step: its number, its name, the UserControl type to build and, once built,
 * the control itself. args is the argument array that WizardListItem.CreateElement passes to
 * Activator.CreateInstance; every constructor fills it with one WizardItemArgs, so the step type
 * needs a constructor that takes that single argument.
 */
using System;
using System.Windows.Forms;

namespace PayGUI.Wizards;

public class WizardItem
{
    private int num;

    private string name;

    private UserControl element;

    private Type typeElm;

    public object[] args;

    public int Num
    {
        get
        {
            return num;
        }
        set
        {
            num = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    public UserControl Element
    {
        get
        {
            return element;
        }
        set
        {
            element = value;
        }
    }

    public Type TypeElm
    {
        get
        {
            return typeElm;
        }
        set
        {
            typeElm = value;
        }
    }

    public WizardItem()
    {
        num = 0;
        name = string.Empty;
        args = new object[1];
        args[0] = new WizardItemArgs(WizardType._NONE);
    }

    public WizardItem(int pnum, string pname, Type typeelm)
    {
        num = pnum;
        name = pname;
        typeElm = typeelm;
        args = new object[1];
        args[0] = new WizardItemArgs(WizardType._NONE);
    }

    /// <summary>
    /// Stores the given WizardItemArgs as the single argument, where the other constructors use
    /// WizardType._NONE.
    /// </summary>
    public WizardItem(int pnum, string pname, Type typeelm, WizardItemArgs args)
    {
        num = pnum;
        name = pname;
        typeElm = typeelm;
        this.args = new object[1];
        this.args[0] = args;
    }

    /// <summary>
    /// Takes a control that is already built; a later CreateElement call would replace it with a
    /// new instance.
    /// </summary>
    public WizardItem(int pnum, string pname, UserControl pelement, Type typeelm)
    {
        num = pnum;
        name = pname;
        element = pelement;
        typeElm = typeelm;
        args = new object[1];
        args[0] = new WizardItemArgs(WizardType._NONE);
    }
}
