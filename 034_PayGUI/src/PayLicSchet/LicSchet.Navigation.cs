/*
 * Loads, edits and saves a person's three addresses and photo, and handles navigation both between
 * the pages of this control and between people in the registry list. Addresses are held as rows of
 * LSEdit.ZrpLicSchetAddr, one per ADDRTYPE 1 to 3, each with an ISCHANGE mark. The edit and clear
 * buttons set that mark, and SaveAddress reads it to choose insert, update or delete. The photo
 * moves between pbPhoto and LSEdit as a byte array through imageToByteArray and byteArrayToImage.
 * The page buttons go through SetPart, MenuItemActivated and SetPageNav; the person buttons go
 * through Navigate and then SetUnit with a copied row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using ZvitClientInterface;
using EvreTix;
using PayInterface;
using static PayData.LicSchet;
using Common.UI;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using Infragistics.Win.Misc;

namespace PayGUI.PayLicSchet
{
	public partial class LicSchet : UserControl, ITabUserControl2
	{
        /// <summary>
        /// Resets the three address buttons and text fields, then fills each field from the row
        /// whose ADDRTYPE is 1, 2 or 3. Fields are cleared first so that a type with no row shows
        /// empty. Rows with any other ADDRTYPE are skipped. If two rows share a type, the later row
        /// in the table wins.
        /// </summary>
        private void LoadAddress()
        {
            try
            {
                btAddress1.Image = global::PayGUI.PayLicSchet.ResourceLS.home;
                btAddress1_1.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
                btAddress2.Image = global::PayGUI.PayLicSchet.ResourceLS.home;
                btAddress2_1.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
                btAddress3.Image = global::PayGUI.PayLicSchet.ResourceLS.home;
                btAddress3_1.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
                this.ufteAddress1.Value = "";
                this.ufteAddress2.Value = "";
                this.ufteAddress3.Value = "";

                foreach (LICSCHETADDRRow row in LSEdit.ZrpLicSchetAddr.Rows)
                {
                    // SetAddrName runs before AddressToStr for each row, so the text is built
                    // after that call has processed the row.
                    LSEdit.SetAddrName(row);
                    string addr = LSEdit.AddressToStr(row, true);
                    switch (row.ADDRTYPE)
                    {
                        case 1:
                            this.ufteAddress1.Value = addr;
                            break;
                        case 2:
                            this.ufteAddress2.Value = addr;
                            break;
                        case 3:
                            this.ufteAddress3.Value = addr;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure is shown to the user and not rethrown, so fields filled before the
                // error keep their values.
                MsgBox.Show(ResourceLS.ErrorLoadLS + ":\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes each address row back according to ISCHANGE: 1 inserts and stores the returned
        /// CODE in the row, 2 updates, and 3 deletes by CODE. It then calls DelFromTable, reloads
        /// the account and recalculates for the current period. Returns true on success, or false
        /// after showing the error.
        /// </summary>
        private bool SaveAddress()
        {
            try
            {
                foreach (LICSCHETADDRRow row in LSEdit.ZrpLicSchetAddr.Rows)
                {
                    if (row.ISCHANGE == 1) // новая запись
                    {
                        int newCode = LSEdit.AddLSAddr(row);
                        row.CODE = newCode;
                        row.ISCHANGE = 0;
                        // AcceptChanges applies to the whole table, not only this row. The next
                        // save depends on ISCHANGE being reset to 0 just above, not on RowState.
                        row.Table.AcceptChanges();
                    }
                    else if (row.ISCHANGE == 2) // измененная запись
                    {
                        LSEdit.UpdLSAddr(row);
                        row.ISCHANGE = 0;
                        row.Table.AcceptChanges();
                    }
                    else if (row.ISCHANGE == 3) // удаленная запись
                    {
                        LSEdit.DelLSAddr(row.CODE);
                    }
                }
                // Runs only after the loop, once every row marked 3 has been sent to DelLSAddr by
                // its CODE.
                LSEdit.DelFromTable(LSEdit.ZrpLicSchetAddr);
                // сброс лицевого счета
                PayGUI.PayEnv.Env.Instance().Unit.LoadLicSchet();
                // пересчет зависимых данных
                PayGUI.PayEnv.Env.Instance().Unit.RefreshLS(_MainWindow, PayTools.Params.Params.Param.CalcPeriod);

                return true;
            }
            catch (Exception exc)
            {
                MsgBox.Show(ResourceLS.ErrorSavePhoto + ":\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
        /// <summary>
        /// Opens the address editor for address type addr (1 or 2; any other value is treated as
        /// 3). The matching group box caption is passed as src. A missing row is created; an
        /// existing row is edited in place.
        /// </summary>
        private void EditAddr(short addr)
        {
            string src = string.Empty;
            if (addr == 1)
            {
                src = this.ugbAddress1.Text;
            }
            else if (addr == 2)
            {
                src = this.ugbAddress2.Text;
            }
            else
            {
                src = this.ugbAddress3.Text;
            }

            DataRowView dr = null;
            // Looks for the row by ADDRTYPE. -1 means this person has no address of that type yet.
            int index = this.dtbindingSrcAddr.Find(LSEdit.ZrpLicSchetAddr.ADDRTYPEColumn.ColumnName, addr);
            if (index == -1)
            {
                dr = this.dtbindingSrcAddr.AddNew() as DataRowView;
                // Edit works on the pending row. If it returns false the row is deleted again, so
                // cancelling leaves no empty address behind.
                if (LicShetAddress.Edit(dr, src))
                {
                    // Mark 1 is what SaveAddress treats as a new record to insert.
                    this.ChangeAddr(dr, 1, addr);
                    this.SetChange(10, true);
                    src = LSEdit.AddressToStr(dr.Row as LICSCHETADDRRow, true);
                    if (addr == 1)
                    {
                        this.ufteAddress1.Value = src;
                    }
                    else if (addr == 2)
                    {
                        this.ufteAddress2.Value = src;
                    }
                    else
                    {
                        this.ufteAddress3.Value = src;
                    }
                }
                else
                {
                    dr.Delete();
                }
                // AcceptChanges runs after both confirm and cancel. SaveAddress decides by
                // ISCHANGE rather than RowState, so the pending insert is still found at save
                // time.
                dr.Row.Table.AcceptChanges();
                return;
            }

            //редактирование
            this.dtbindingSrcAddr.Position = index;
            dr = this.dtbindingSrcAddr.Current as DataRowView;
            LICSCHETADDRRow drAddr = dr.Row as LICSCHETADDRRow;
            // A row with mark 3 was cleared earlier. Nulling every address column here makes the
            // editor open blank instead of showing the cleared address.
            if (drAddr.ISCHANGE == 3)
            {
                drAddr.SetADDADDRNull();
                drAddr.SetAPARTNUMNull();
                drAddr.SetAPARTTYPENull();
                drAddr.SetAREANAMENull();
                drAddr.SetAREANull();
                drAddr.SetBUILDLETTERNull();
                drAddr.SetBUILDNUMNull();
                drAddr.SetCORPSNUMNull();
                drAddr.SetCOUNTRYNAMENull();
                drAddr.SetCOUNTRYNull();
                drAddr.SetDISTRICTNAMENull();
                drAddr.SetDISTRICTNull();
                drAddr.SetLOCALITYNAMENull();
                drAddr.SetLOCALITYNull();
                drAddr.SetREGIONNAMENull();
                drAddr.SetREGIONNull();
                drAddr.SetSTREETCATNAMENull();
                drAddr.SetSTREETCATNull();
                drAddr.SetSTREETNAMENull();
                drAddr.SetSTREETNull();
                drAddr.SetZIPNull();
            }
            if (LicShetAddress.Edit(dr, src))
            {
                // Mark 2 is what SaveAddress treats as an update. A row brought back from mark 3
                // is also re-marked 2, so it is updated rather than deleted.
                this.ChangeAddr(dr, 2, addr);
                this.SetChange(10, true);
                src = LSEdit.AddressToStr(dr.Row as LICSCHETADDRRow, true);
                if (addr == 1)
                {
                    this.ufteAddress1.Value = src;
                }
                else if (addr == 2)
                {
                    this.ufteAddress2.Value = src;
                }
                else
                {
                    this.ufteAddress3.Value = src;
                }

            }
        }
        /// <summary>
        /// Marks the address row of type addr with 3 and empties its text field. If there is no row
        /// of that type, nothing changes and no change flag is set.
        /// </summary>
        private void ClearAddr(short addr)
        {
            DataRowView dr = null;
            int index = this.dtbindingSrcAddr.Find(LSEdit.ZrpLicSchetAddr.ADDRTYPEColumn.ColumnName, addr);
            if (index != -1)
            {
                this.dtbindingSrcAddr.Position = index;
                dr = this.dtbindingSrcAddr.Current as DataRowView;
                // The row stays in the table. SaveAddress later calls DelLSAddr for it by CODE.
                this.ChangeAddr(dr, 3, addr);
                // Addresses pass 10 to SetChange, while photo changes pass 11.
                this.SetChange(10, true);
                if (addr == 1)
                {
                    this.ufteAddress1.Value = "";
                }
                else if (addr == 2)
                {
                    this.ufteAddress2.Value = "";
                }
                else
                {
                    this.ufteAddress3.Value = "";
                }

            }
        }
        /// <summary>
        /// The three home buttons open the editor for address types 1 to 3.
        /// </summary>
        private void btAddress1_Click(object sender, EventArgs e)
        {
            this.EditAddr(1);
        }
        private void btAddress2_Click(object sender, EventArgs e)
        {
            this.EditAddr(2);
        }
        private void btAddress3_Click(object sender, EventArgs e)
        {
            this.EditAddr(3);
        }
        /// <summary>
        /// The buttons with the _1 suffix clear address types 1 to 3.
        /// </summary>
        private void btAddress1_1_Click(object sender, EventArgs e)
        {
            this.ClearAddr(1);
        }
        private void btAddress2_1_Click(object sender, EventArgs e)
        {
            this.ClearAddr(2);
        }
        private void btAddress3_1_Click(object sender, EventArgs e)
        {
            this.ClearAddr(3);
        }
        /// <summary>
        /// Fetches the stored photo bytes for Person. If byteArrayToImage gets null or an empty
        /// array, the picture box is left with no image.
        /// </summary>
        private void LoadPhoto()
        {
            try
            {
                pbPhoto.Image = this.byteArrayToImage(LSEdit.GetLSPhoto(Person));
            }
            catch (Exception exc)
            {
                MsgBox.Show(ResourceLS.ErrorLoadPhoto + ":\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Stores the current picture as bytes for Person. With no image, imageToByteArray returns
        /// an empty array, and that empty array is what gets passed to SetLSPhoto.
        /// </summary>
        private bool SavePhoto()
        {
            try
            {
                LSEdit.SetLSPhoto(this.imageToByteArray(pbPhoto.Image), Person);
                return true;
            }
            catch (Exception exc)
            {
                MsgBox.Show(ResourceLS.ErrorSavePhoto + ":\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Lets the user pick an image file and shows it. It also enables clearing and saving to
        /// disk, and sets change flag 11.
        /// </summary>
        private void tsbLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "*.bmp";
            dlg.Filter = "Файл зображення (*.bmp;*.jpg;*.gif)|*.bmp;*.jpg;*.gif";
            dlg.Title = "Вибір фотографії";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                Image oldImage = pbPhoto.Image;
                // The file is read fully into memory before decoding, so the image does not keep
                // the file on disk open. If decoding throws, pbPhoto keeps its old image, because
                // the assignment never happens.
                pbPhoto.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(dlg.FileName)));
                if (oldImage != null)
                {
                    // The old image is disposed only after the picture box points to the new one,
                    // so the control never shows a disposed image.
                    oldImage.Dispose();
                }
                pbPhoto.Focus();
                tsbClear.Visible = true;
                tsbSaveOnDisk.Visible = true;
                SetChange(11, true);
            }
            catch
            {
                // Every failure, including an unreadable or non-image file, ends here with the
                // chosen file name in the message.
                MsgBox.Show(Properties.Resources.ErrorLoadFile + " " + dlg.FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the current picture to a file the user chooses. The dialog is shown only when
        /// there is an image.
        /// </summary>
        private void tsbSaveOnDisk_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "*.bmp";
            dlg.Filter = "Файл зображення (*.bmp)|*.bmp|Файл зображення (*.jpg)|*.jpg|Файл зображення (*.gif)|*.gif";
            dlg.Title = "Збереження фотографії на диск";

            if (pbPhoto.Image != null && dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (!string.IsNullOrEmpty(dlg.FileName))
                    {
                        // Image.Save with only a path picks the encoder from the image's own
                        // format when one exists, not from the extension chosen in the dialog.
                        pbPhoto.Image.Save(dlg.FileName);
                    }
                }
                catch
                {
                    MsgBox.Show(ResourceLS.ErrorSavePhoto, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Removes the photo after a Yes answer, hides the clear and save buttons, and sets change
        /// flag 11. Saving then stores an empty byte array.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show(ResourceLS.AskClearPhoto, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                // The picture box is set to null before the old image is disposed, for the same
                // reason as in tsbLoad_Click.
                Image oldImage = pbPhoto.Image;
                pbPhoto.Image = null;
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
                pbPhoto.Focus();
                tsbClear.Visible = false;
                tsbSaveOnDisk.Visible = false;
                SetChange(11, true);
            }
            catch
            {
                MsgBox.Show(ResourceLS.ErrorClearPhoto, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking the photo area does the same as the load button.
        /// </summary>
        private void upPhoto_DoubleClick(object sender, EventArgs e)
        {
            // The handlers called here and below do not read sender or e, so passing null is
            // harmless.
            this.tsbLoad_Click(null, null);
        }

        /// <summary>
        /// Keyboard shortcuts for the photo area: Alt+O loads, Alt+C clears and Alt+S saves to
        /// disk.
        /// </summary>
        private void upPhoto_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.O)
            {
                this.tsbLoad_Click(null, null);
            }
            else if (e.Alt && e.KeyCode == Keys.C)
            {
                this.tsbClear_Click(null, null);
            }
            else if (e.Alt && e.KeyCode == Keys.S)
            {
                this.tsbSaveOnDisk_Click(null, null);
            }
        }

        /// <summary>
        /// Encodes the image in its RawFormat, so a photo loaded as JPEG is stored as JPEG. A null
        /// image gives an empty array rather than null.
        /// </summary>
        public byte[] imageToByteArray(Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            if (imageIn != null)
            {
                imageIn.Save(ms, imageIn.RawFormat);
            }
            return ms.ToArray();
        }
        /// <summary>
        /// Returns null for both null and zero-length input, so an empty stored photo and a missing
        /// one look the same to LoadPhoto.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            Image image = null;
            if (byteArrayIn == null)
            {
                return image;
            }
            // The stream is not closed, because Image.FromStream needs its stream to stay open for
            // as long as the image is used.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            if (ms.Length != 0)
            {
                image = Image.FromStream(ms);
            }
            return image;
        }

        #region Панель навигации по странице

        /// <summary>
        /// Each menu item's Key must be the text of an integer from 0 to 12 that matches its tab
        /// index; int.Parse throws on anything else.
        /// </summary>
        private void ulvMenu_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            this.MenuItemActivated(int.Parse(e.Item.Key));
        }

        /// <summary>
        /// Selects tab number key and, for the list tabs, rebuilds the shared context menu with
        /// that tab's add, delete and, where present, edit handlers. For keys 0, 1, 3 and 9 to 12
        /// the context menu is left as the last list tab set it. A key outside 0 to 12 selects no
        /// tab but still updates the page counter.
        /// </summary>
        private void MenuItemActivated(int key)
        {
            switch (key)
            {
                case 0: // общая информация
                    this.utcData.SelectedTab = utcData.Tabs[0];
                    break;
                case 1: // лицевые счета
                    this.utcData.SelectedTab = utcData.Tabs[1];
                    break;
                case 2: // общий стаж работы
                    this.utcData.SelectedTab = utcData.Tabs[2];
                    // The menu is cleared first, so handlers from the previously shown tab do not
                    // stay attached.
                    contexMenu.Items.Clear();
                    contexMenu.Items.Add("Додати стаж", ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36), new System.EventHandler(tsbAddSen_Click));
                    contexMenu.Items.Add("Вилучити стаж", ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36), new System.EventHandler(tsbDelSen_Click));
                    // Called with nulls so the record counter matches the newly shown tab straight
                    // away, without waiting for a real position change.
                    this.dtbindSrcSeniority_PositionChanged(null, null);//установить счетчік
                    break;
                case 3: // дополнительная информация
                    this.utcData.SelectedTab = utcData.Tabs[3];
                    break;
                case 4: // нарахування
                    this.utcData.SelectedTab = utcData.Tabs[4];
                    this.contexMenu.Items.Clear();
                    this.contexMenu.Items.Add("Додати нарахування", ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36), new System.EventHandler(this.tsbChargeAdd_Click));
                    this.contexMenu.Items.Add("Вилучити нарахування", ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36), new System.EventHandler(this.tsbChargeDel_Click));
                    this.contexMenu.Items.Add("Редагувати нарахування", ImageHelper.GetBitmapFromSvg("ToolBar", "edit", 36), new System.EventHandler(this.tsbChargeEdit_Click));
                    this.dtbindSrcCharge_PositionChanged(null, null);//установить счетчік
                    break;
                case 5: // утримання
                    this.utcData.SelectedTab = utcData.Tabs[5];
                    this.contexMenu.Items.Clear();
                    this.contexMenu.Items.Add("Додати утримання", ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36), new System.EventHandler(this.tsbDeducateAdd_Click));
                    this.contexMenu.Items.Add("Вилучити утримання", ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36), new System.EventHandler(this.tsbDeducateDel_Click));
                    this.contexMenu.Items.Add("Редагувати утримання", ImageHelper.GetBitmapFromSvg("ToolBar", "edit", 36), new System.EventHandler(this.tsbDeducateEdit_Click));
                    this.dtbindSrcDeducate_PositionChanged(null, null);//установить счетчік
                    break;
                case 6: // внесення у фонд
                    this.utcData.SelectedTab = utcData.Tabs[6];
                    this.contexMenu.Items.Clear();
                    this.contexMenu.Items.Add("Додати нарахування у фонд", ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36), new System.EventHandler(this.tsbFundAdd_Click));
                    this.contexMenu.Items.Add("Вилучити нарахування у фонд", ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36), new System.EventHandler(this.tsbFundDel_Click));
                    this.dtbindSrcFund_PositionChanged(null, null);//установить счетчік
                    break;
                case 7: // пільги
                    this.utcData.SelectedTab = utcData.Tabs[7];
                    this.contexMenu.Items.Clear();
                    this.contexMenu.Items.Add("Додати пільгу", ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36), new System.EventHandler(this.tsbAddPilgi_Click));
                    this.contexMenu.Items.Add("Вилучити пільгу", ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36), new System.EventHandler(this.tsbDelPilgi_Click));
                    this.dtbindSrcPilgi_PositionChanged(null, null);//установить счетчік
                    break;
                case 8: // індексація
                    this.utcData.SelectedTab = utcData.Tabs[8];
                    this.contexMenu.Items.Clear();
                    this.contexMenu.Items.Add("Встановити базу індексації", ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36), new System.EventHandler(this.tsbIndexAdd_Click));
                    this.contexMenu.Items.Add("Вилучити базу індексації", ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36), new System.EventHandler(this.tsbIndexDel_Click));
                    this.dtbindSrcIndPrices_PositionChanged(null, null);//установить счетчік
                    break;
                case 9: // классифікаційні ознаки
                    this.utcData.SelectedTab = utcData.Tabs[9];
                    break;
                case 10: // фізична особа
                    this.utcData.SelectedTab = utcData.Tabs[10];
                    break;
                case 11: // додаткові формати
                    this.utcData.SelectedTab = utcData.Tabs[11];
                    break;
                case 12: // додаткова класифікація
                    this.utcData.SelectedTab = utcData.Tabs[12];
                    break;
            }
            this.SetPageNav(key);
        }

        /// <summary>
        /// Shows the page as a 1-based "n із total" and disables the backward or forward buttons at
        /// the ends. For example, page 0 of 13 items shows "1 із 13" with first and previous
        /// disabled, and page 12 disables next and last. With a single item, both pairs are
        /// disabled.
        /// </summary>
        private void SetPageNav(int page)
        {
            bool prev = true;
            bool next = true;

            this.tstbPage.Text = (page + 1).ToString() + " із " + this.ulvMenu.Items.Count.ToString();
            if (page == 0)
            {
                prev = false;
            }
            if (page == this.ulvMenu.Items.Count - 1)
            {
                next = false;
            }
            this.tsbPageFirst.Enabled = prev;
            this.tsbPagePrev.Enabled = prev;
            this.tsbPageLast.Enabled = next;
            this.tsbPageNext.Enabled = next;
        }

        /// <summary>
        /// Sets the person-navigation editor buttons from the binding source position. Position 0
        /// disables first and prev, and Count - 1 disables next and last. Each button is changed
        /// only if the editor has a button with that key.
        /// </summary>
        private void SetWrkNav(BindingSource dtbind)
        {
            bool prev = true;
            bool next = true;
            if (dtbind.Position == 0)
            {
                prev = false;
            }
            if (dtbind.Position == dtbind.Count - 1)
            {
                next = false;
            }
            if (this.uteWrkNav.ButtonsLeft.Exists("first"))
            {
                this.uteWrkNav.ButtonsLeft["first"].Enabled = prev;
            }
            if (this.uteWrkNav.ButtonsLeft.Exists("prev"))
            {
                this.uteWrkNav.ButtonsLeft["prev"].Enabled = prev;
            }
            if (this.uteWrkNav.ButtonsRight.Exists("next"))
            {
                this.uteWrkNav.ButtonsRight["next"].Enabled = next;
            }
            if (this.uteWrkNav.ButtonsRight.Exists("last"))
            {
                this.uteWrkNav.ButtonsRight["last"].Enabled = next;
            }
        }

        private void tsbPageFirst_Click(object sender, EventArgs e)
        {
            this.SetPart(0);
        }

        /// <summary>
        /// Goes one page back from the active menu item. Nothing happens when no item is active or
        /// the first page is already shown.
        /// </summary>
        private void tsbPagePrev_Click(object sender, EventArgs e)
        {
            if (this.ulvMenu.ActiveItem != null)
            {
                int itemPos = int.Parse(this.ulvMenu.ActiveItem.Key);
                if (itemPos > 0)
                {
                    this.SetPart(itemPos - 1);
                }
            }
        }

        private void tsbPageLast_Click(object sender, EventArgs e)
        {
            this.SetPart(this.ulvMenu.Items.Count - 1);
        }

        /// <summary>
        /// Goes one page forward, stopping at the last item. Like the previous-page button, it
        /// relies on item keys equal to their index.
        /// </summary>
        private void tsbPageNext_Click(object sender, EventArgs e)
        {
            if (this.ulvMenu.ActiveItem != null)
            {
                int itemPos = int.Parse(this.ulvMenu.ActiveItem.Key);
                if (itemPos < this.ulvMenu.Items.Count - 1)
                {
                    this.SetPart(itemPos + 1);
                }
            }
        }

        /// <summary>
        /// Makes menu item part active and shows its tab. part must be a valid index into
        /// ulvMenu.Items, or the indexer throws.
        /// </summary>
        private void SetPart(int part)
        {
            this.ulvMenu.SelectedItems.Clear();
            this.ulvMenu.ActiveItem = this.ulvMenu.Items[part];
            this.MenuItemActivated(part);
            this.SetPageNav(part);
        }

        /// <summary>
        /// Handles the person-navigation buttons. "show" lets the user pick a person from a
        /// reference list; first, prev, next and last step through the registry list. Either way, a
        /// different person found leads to CloseQuery and a reload of this control with a copy of
        /// that person's row.
        /// </summary>
        private void uteWrkNav_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            bool open = false;
            DataTable dtNav = null;
            BindingSource bindSrc = null;
            LICSCHETRow drViewLS = null;

            // _Parent 0 uses the accounts list. _Parent 1 prefers BindSrcRS and falls back to the
            // accounts list. Any other value leaves bindSrc null, and the method returns.
            if (this._Parent == 0)
            {
                bindSrc = _ReestrEnv.Unit.BindSrcLS as BindingSource;
            }
            else if (this._Parent == 1)
            {
                bindSrc = _ReestrEnv.Unit.BindSrcRS as BindingSource;
                if (bindSrc == null)
                {
                    bindSrc = _ReestrEnv.Unit.BindSrcLS as BindingSource;
                }
            }
            if (bindSrc == null)
            {
                return;
            }
            if (bindSrc.Current == null)
            {
                return;
            }
            string[] colsShow;
            switch (e.Button.Key)
            {
                case "show":
                    // The accounts list already keys people by CODE. The other list keys them by
                    // IDPERS, which is renamed to CODE so the picker and the lookup below always
                    // read the same column.
                    if (bindSrc == _ReestrEnv.Unit.BindSrcLS)
                    {
                        colsShow = new string[] { "TN", "NAME", "CODE" };
                        // DataView.ToTable copies the rows visible in the view, with only the
                        // listed columns and with duplicates kept.
                        dtNav = (bindSrc.Current as DataRowView).DataView.ToTable("TabLS", false, colsShow);
                    }
                    else
                    {
                        colsShow = new string[] { "TN", "NAME", "IDPERS" };
                        dtNav = (bindSrc.Current as DataRowView).DataView.ToTable("TabLS", false, colsShow);
                        dtNav.Columns["IDPERS"].ColumnName = "CODE";
                    }
                    // These extended properties are set on the copied table and columns, so the
                    // source list is not changed.
                    dtNav.ExtendedProperties.Add("dtreadonly", 1);
                    dtNav.Columns["TN"].ExtendedProperties.Clear();
                    dtNav.Columns["TN"].ExtendedProperties.Add("readonly", 1);
                    dtNav.Columns["NAME"].ExtendedProperties.Clear();
                    dtNav.Columns["NAME"].ExtendedProperties.Add("readonly", 1);
                    var dicRes = PayTools.HandBook.HandBookEdit.GetRecord(dtNav, Person, "Довідник співробітників", true, false);
                    // The picker's result is used only when it holds more than one entry and
                    // includes CODE. Choosing the person already shown, or a code FindLicSchet
                    // cannot resolve, opens nothing.
                    if (dicRes.Count > 1)
                    {
                        object ooo;
                        if (!dicRes.TryGetValue("CODE", out ooo))
                        {
                            break;
                        }

                        long code = long.Parse(ooo.ToString());
                        if (code == Person)
                        {
                            break;
                        }
                        drViewLS = _ReestrEnv.Unit.FindLicSchet(code);
                        if (drViewLS == null)
                        {
                            break;
                        }
                        open = true;
                    }
                    break;
                case "first":
                case "prev":
                case "next":
                case "last":
                    drViewLS = this.Navigate(bindSrc, out open, e.Button.Key);
                    break;
            }
            if (open)
            {
                // CloseQuery runs before SetUnit, while the current person is still loaded.
                LicSchet_CloseQuery();
                LICSCHETDataTable tbl = new LICSCHETDataTable();
                // The found row is copied into a new table before being handed to SetUnit, so this
                // control does not hold the registry's own row.
                _ReestrEnv.Unit.CopyLicShet(tbl, drViewLS);
                this.SetUnit(tbl);
            }
        }

        /// <summary>
        /// Starts from Person's row in the list, moves as key says, and returns that row's account,
        /// with rewrite true only if it is a different person. The list position is put back
        /// afterwards, so stepping here does not move the registry grid. Example: on the last row,
        /// "next" cannot move, the same person is found, and rewrite stays false.
        /// </summary>
        private LICSCHETRow Navigate(BindingSource dtbind, out bool rewrite, string key)
        {
            rewrite = false;
            int pos = 0;
            int oldpos = dtbind.Position;
            string codename = string.Empty;
            LICSCHETRow drView = null;

            if (dtbind == _ReestrEnv.Unit.BindSrcLS)
            {
                codename = "CODE";
            }
            else
            {
                codename = "IDPERS";
            }

            // The current person is located by CODE in the accounts list and by IDPERS in the
            // other list, so the move is relative to the person shown, not to wherever the list
            // was left.
            pos = dtbind.Find(codename, Person);
            dtbind.Position = pos;

            switch (key)
            {
                case "first":
                    dtbind.MoveFirst();
                    break;
                case "prev":
                    dtbind.MovePrevious();
                    break;
                case "next":
                    dtbind.MoveNext();
                    break;
                case "last":
                    dtbind.MoveLast();
                    break;
            }

            // The buttons are updated while the list is at the new position, before it is restored
            // below.
            this.SetWrkNav(dtbind);

            if (dtbind == _ReestrEnv.Unit.BindSrcLS)
            {
                drView = (dtbind.Current as DataRowView).Row as LICSCHETRow;
            }
            else
            {
                long code = 0;
                DataRow drOrd = (dtbind.Current as DataRowView).Row;
                if (drOrd.Table.Columns.Contains(codename))
                {
                    // A null IDPERS or a missing column gives 0, and no account is looked up, so
                    // the result is null and nothing opens.
                    code = (drOrd[codename] == DBNull.Value ? 0 : long.Parse(drOrd[codename].ToString()));
                }
                if (code != 0)
                {
                    drView = _ReestrEnv.Unit.FindLicSchet(code);
                }
            }
            if (drView != null)
            {
                if (drView.CODE != Person)
                {
                    rewrite = true;
                }
            }

            // Restores the position saved at the start, whatever moves happened above.
            dtbind.Position = oldpos;

            return drView;
        }
        /// <summary>
        /// Shows a fixed prefix on a Label or UltraLabel and appends value unless its text is
        /// exactly "0". A null value hides the label instead. type indexes the five prefixes, so it
        /// must be 0 to 4. Example: type 1 and value 150.5 give the Сума prefix followed by 150.5,
        /// while a decimal 0.00m is appended as "0.00", because only the text "0" is suppressed.
        /// The method returns an empty string in every case.
        /// </summary>
        private string SetLabel(object label, object value, int type)
        {
            string res = string.Empty;
            var lLabel = label as Label;
            var uLabel = label as UltraLabel;
            // Any other kind of object is ignored.
            if (lLabel == null && uLabel == null)
            {
                return res;
            }

            string[] text = new string[]{
                "Відсоток..............: ",
                "Сума....................: ",
                "Кількість днів........: ",
                "Кількість годин.........: ",
                "Розраховується у повному обсязі"};


            if (lLabel != null)
            {

                if (value == null)
                {
                    lLabel.Visible = false;
                }
                else
                {
                    lLabel.Visible = true;
                    lLabel.Text = text[type];
                    if (value.ToString() != "0")
                    {
                        lLabel.Text += value.ToString();
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    uLabel.Visible = false;
                }
                else
                {
                    uLabel.Visible = true;
                    uLabel.Text = text[type];
                    if (value.ToString() != "0")
                    {
                        uLabel.Text += value.ToString();
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Colours each grid row from two cells read by position and compared as text, ignoring
        /// case. A "TRUE" in column vo_const_ord together with "FALSE" in iscalc_ord gets the
        /// system-node colour. Anything other than "TRUE" in vo_const_ord gets the non-system
        /// colour. Rows with both "TRUE" keep their current colour.
        /// </summary>
        private void SetColorNode(UltraGrid grid, int vo_const_ord, int iscalc_ord)
        {
            foreach (UltraGridRow ugr in grid.Rows)
            {
                if (ugr.Cells[vo_const_ord].Text.ToUpper() == "TRUE")
                {
                    if (ugr.Cells[iscalc_ord].Text.ToUpper() == "FALSE")
                    {
                        PayGUI.PayEnv.Env.Instance().Unit.SetColorSystemNodeEnable(ugr);
                    }
                }
                else
                {
                    PayGUI.PayEnv.Env.Instance().Unit.SetColorNonSystemNode(ugr);
                }
            }
        }
        /// <summary>
        /// In pack-edit mode it shows the four pT and pR panels and disables the person's identity
        /// fields, person navigation and several settings. Outside that mode it only hides the four
        /// panels and leaves the Enabled state of the other controls as it is.
        /// </summary>
        private void SetViewPack()
        {
            if (isEditPack)
            {
                this.pT1.Visible = true;
                this.pT2.Visible = true;
                this.pR1.Visible = true;
                this.pR2.Visible = true;

                this.uteTn.Enabled = false;
                this.ulTn.Enabled = false;
                this.uteINN.Enabled = false;
                this.ulIndNum.Enabled = false;
                this.utxtLName.Enabled = false;
                this.ulSoName.Enabled = false;
                this.utxtFName.Enabled = false;
                this.ulName.Enabled = false;
                this.utxtMName.Enabled = false;
                this.ulBithday.Enabled = false;
                this.ulName1.Enabled = false;
                this.umeBirthdate.Enabled = false;

                this.uteWrkNav.Enabled = false;
                this.uteRNStrax.Enabled = false;
                this.ulRNStrax.Enabled = false;
                this.umePension.Enabled = false;
                this.ulPension.Enabled = false;
                this.utePayNPP.Enabled = false;
                this.ulNumbInPlat.Enabled = false;
                this.ugbCatZO.Enabled = false;
                this.ultraGroupBox7.Enabled = false;
                this.ultraGroupBox8.Enabled = false;
                this.cbResizeMinZrp.Enabled = false;
                this.cbNotIndexing.Enabled = false;
            }
            else
            {
                this.pT1.Visible = false;
                this.pT2.Visible = false;
                this.pR1.Visible = false;
                this.pR2.Visible = false;
            }
        }
    }
    #endregion
}
