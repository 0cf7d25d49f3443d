/*
 * Runs a modal form for ordering three hardware token models and, once confirmed, builds and opens
 * the matching documents. The constructor loads the price, availability and default data into
 * models before the form's Load handler reads it. Load fills the price labels, disables
 * unavailable models and gives each available default model a count of one. The plus and minus
 * buttons change the counts held in models and recompute the total. When the user confirms, Run
 * passes the same models object, with its counts, to the document builders and reads the contract
 * flags to pick one optional extra document.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitInterface;
using static ZvitInterface.ObjHelper;
using ZvitClientInterface;
using EvreTix.Properties;
using ZvitInterface.Model;

namespace EvreTix.Adm.Cert
{
    public class FormBuyToken : FormZBase
    {
        /// <summary>
        /// Running total, written only by SelectSum and shown in lb_allSum.
        /// </summary>
        private double sum = 0;    
        /// <summary>
        /// Read by Run after the dialog closes. The two flags are set together or by radio buttons
        /// in one panel, so at most one of them is true.
        /// </summary>
        public bool isBugetOrg;
        public bool isGospRaxOrg;
        /// <summary>
        /// Loaded in the constructor. The buttons change its counts, and Run hands it to every
        /// document builder.
        /// </summary>
        public TokensModel models;
        private string Caption = "Замовити захищений апаратний носій";
        private const string Token338M = "338M";
        private const string Token338S = "338S";

        private IContainer components = null;
        private Label comment;
        private Label lbCaption;
        private Label lb_allSum;
        private Panel pnlSelectContract;
        private CheckBox cbNeedContract;
        private RadioButton rb_isGospOrg;
        private RadioButton rd_isBuget;
        private PictureBox pbToken1;
        private Label lb_name338m;
        private Label lbprice_t338m;
        private ComboBox cb_modelMemory;
        private Label lbprice_t337k;
        private Label lb_name337k;
        private PictureBox pbToken2;
        private Label lbprice_t338s;
        private Label lb_name338s;
        private PictureBox pbToken3;
        private PictureBox pictureBox1;
        private Button bt_plus1;
        private Button bt_minus1;
        private Label lb_count1;
        private Label label2;
        private Label lb_count2;
        private Button bt_minus2;
        private Button bt_plus2;
        private Label lb_count3;
        private Button bt_minus3;
        private Button bt_plus3;
        private PictureBox pictureBox2;
        private Label lb_text1;
        private Label lb_text2;
        private Label lb_text3;
        private Label lb_338mWait;
        private Label lb_337kWait;
        private Label lb_338sWait;
        private DevExpress.XtraEditors.SimpleButton utbInv;
       
        public FormBuyToken()
        {
            InitializeComponent();            
            GetPriceFromApi();
        }
        /// <summary>
        /// When the user confirms, this shows a notice, then a wait window while the documents are
        /// built. The optional contract document opens first, then the PD010161 document, then the
        /// PD010152 document.
        /// </summary>
        public static void Run()
        {
            using (FormBuyToken frm = new FormBuyToken())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    MsgBox.Show("Шановний користувачу!" + Environment.NewLine +
                                "Після оплати рахунку отримайте захищений носій в крамниці «Твій Час». Обов'язково візьміть з собою необхідні документи та секретні ключі з сертифікатами ЕП");
                    TokenBanners.TokenBannerStatistics.Token_form_an_invoice = true;
                    // Starts as null so the finally block hides the wait window only if ShowWait
                    // returned one. If any step throws, the wait window is still hidden and the
                    // exception leaves Run.
                    object wf = null;
                    try
                    {
                        wf = Client.Globals.MainWindow.ShowWait("Зачекайте. Формується рахунок...");
                        // Lets the wait window paint before document creation runs on the UI
                        // thread.
                        Application.DoEvents();
                        ZDocumentImplData doc = GetCert.CreatePD010152(Client.Globals.CurrentFirm, Client.Globals.UserID, frm.models);
                        var docDemand = GetCert.CreatePD010161(Client.Globals.CurrentFirm, Client.Globals.UserID, frm.models);
                        if (frm.isBugetOrg)
                        {
                            Doc.DocManager.OpenDocView(GetCert.CreatePD010182(Client.Globals.CurrentFirm, Client.Globals.UserID, frm.models));
                        }
                        else if (frm.isGospRaxOrg)
                        {
                            Doc.DocManager.OpenDocView(GetCert.CreatePD010172(Client.Globals.CurrentFirm, Client.Globals.UserID, frm.models));
                        }
                        Doc.DocManager.OpenDocView(docDemand);                        
                        Doc.DocManager.OpenDocView(doc);
                        // Sends the built PD010152 document instance after all views are open.
                        GetWebSupport.SendRequestToIsPro("PD010152", Client.Globals.UserID, Client.Globals.CurrentFirm, doc.GetDocumentInstance(), WebSupportActionHelper.GetActionParams(Client.Globals.Action));
                    }
                    finally
                    {
                        if (wf != null)
                        {
                            Client.Globals.MainWindow.HideWait(wf);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes when any model has a positive count. The minus buttons never go below 0. Each
        /// lookup uses an exact key and throws if that key is absent.
        /// </summary>
        private bool SelectOneOfThem()
        {
             if (models.Prices[Token338M].Count > 0 || models.Prices["337K"].Count > 0 || models.Prices[Token338S].Count > 0)
             {
                return true;
             }
            return false;
        }
        private void GetPriceFromApi()
        {
            models = GetWebSupport.getTokenInfo(Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID);
        }
        /// <summary>
        /// Shows the contract panel only while the box is checked. The designer checks rd_isBuget
        /// before its handler is attached, so setting Checked to true here may raise no event. That
        /// is why isBugetOrg is assigned directly. Unchecking clears both flags, so Run opens no
        /// contract document.
        /// </summary>
        private void cbNeedContract_CheckedChanged(object sender, EventArgs e)
        {
            pnlSelectContract.Visible = cbNeedContract.Checked;
            if (cbNeedContract.Checked)
            {
                isBugetOrg = true;
                isGospRaxOrg = false;
                rd_isBuget.Checked = true;
                rb_isGospOrg.Checked = false;
            }
            else
            {
                rd_isBuget.Checked = false;
                rb_isGospOrg.Checked = false;
                isBugetOrg = false;
                isGospRaxOrg = false;
            }
        }
        /// <summary>
        /// Prices come from the label text rather than models. The total therefore uses the
        /// displayed price, including the one-fifth addition for 338M and 338S. For example, labels
        /// of 600, 400 and 600 with counts 2, 1 and 0 give 600*2 + 400*1 + 0 = 1600, shown as
        /// "Всього: 1600 грн". Parsing uses the current culture, the same one ToString used in
        /// Load.
        /// </summary>
        private void SelectSum()
        {
            sum = double.Parse(lbprice_t338m.Text.Replace("грн", "")) * models.Prices[Token338M].Count;
            sum += double.Parse(lbprice_t337k.Text.Replace("грн","")) * models.Prices["337K"].Count;
            sum += double.Parse(lbprice_t338s.Text.Replace("грн","")) * models.Prices[Token338S].Count;
            lb_allSum.Text = "Всього: " + sum.ToString() + " грн";

        }
        /// <summary>
        /// Changes only Enabled and Visible. The Availability check in Load then keeps this model
        /// from getting a default count of 1.
        /// </summary>
        private void Disable337k_Token()
        {
            lb_text2.Enabled = false;
            lb_name337k.Enabled = false;
            pbToken2.Enabled = false;
            bt_minus2.Enabled = false;
            bt_plus2.Enabled = false;
            lbprice_t337k.Enabled = false;
            lb_count2.Enabled = false;
            lb_337kWait.Visible = true;
        }
        private void Disable338s_Token()
        {
            lb_text3.Enabled = false;
            lb_name338s.Enabled = false;
            pbToken3.Enabled = false;
            bt_minus3.Enabled = false;
            bt_plus3.Enabled = false;
            lbprice_t338s.Enabled = false;
            lb_count3.Enabled = false;
            lb_338sWait.Visible = true;
        }
        private void Disable338m_Token()
        {
            lb_text1.Enabled = false;
            lb_name338m.Enabled = false;
            pbToken1.Enabled = false;
            bt_minus1.Enabled = false;
            bt_plus1.Enabled = false;
            lbprice_t338m.Enabled = false;
            lb_count1.Enabled = false;
            lb_338mWait.Visible = true;
        }
        private void FormBuyToken_Load(object sender, EventArgs e)
        {
            Text = Caption;
            // The 338M and 338S labels add one fifth to the base price, so a price of 500 shows as
            // "600 грн". The 337K label shows its price unchanged.
            lbprice_t338m.Text = (models.Prices[Token338M].Price + (models.Prices[Token338M].Price / 5d)).ToString()+" грн";
            lbprice_t337k.Text = (models.Prices["337K"].Price).ToString() + " грн";
            lbprice_t338s.Text = (models.Prices[Token338S].Price + (models.Prices[Token338S].Price / 5d)).ToString() + " грн";
            foreach (string key in models.Prices.Keys)
            {
                // An unavailable model has its controls disabled and shows the waiting label. The
                // count stays untouched, so a model that is both default and unavailable starts
                // at 0.
                if (models.Prices[key].Availability == false)
                {
                    if (key.ToLower().Contains("338s"))
                    {
                        Disable338s_Token();
                    }
                    else if (key.ToLower().Contains("337k"))
                    {
                        Disable337k_Token();
                    }
                    else if (key.ToLower().Contains("338m"))
                    {
                        Disable338m_Token();
                    }
                }

                // An available default model starts with a count of 1, and its label is set to match. Keys
                // are matched by a case-insensitive substring, while the click handlers index by
                // the exact keys "338M", "337K" and "338S". The dictionary must therefore hold
                // those exact keys, or the lookups throw.
                if (models.Prices[key].IsDefault == true && models.Prices[key].Availability != false)
                {
                    models.Prices[key].Count = 1;
                    if (key.ToLower().Contains("338m"))
                    {
                        lb_count1.Text = "1";
                    }
                    else if (key.ToLower().Contains("337k"))
                    {
                        lb_count2.Text = "1";
                    }
                    else if (key.ToLower().Contains("338s"))
                    {
                        lb_count3.Text = "1";
                    }
                }
            }
            // Hidden at start, so it appears only after cbNeedContract is checked.
            pnlSelectContract.Visible = false;
            // Sets the first total from the default counts, which are 0 or 1.
            SelectSum();
        }             
        /// <summary>
        /// The two radio buttons share pnlSelectContract, so checking one unchecks the other and
        /// both handlers update their flags.
        /// </summary>
        private void rd_isBuget_CheckedChanged(object sender, EventArgs e)
        {
            isBugetOrg = rd_isBuget.Checked;
        }
        private void rb_isGospOrg_CheckedChanged(object sender, EventArgs e)
        {
            isGospRaxOrg = rb_isGospOrg.Checked;
        }       
        /// <summary>
        /// Swaps the image first and disposes the old one afterwards, so the box never holds a
        /// disposed image. Disposing frees the bitmap each hover swap leaves behind.
        /// </summary>
        private void SetImage(PictureBox pb, Image img)
        {
            Image old = pb.Image;
            pb.Image = img;
            if (old != null)
            {
                old.Dispose();
            }
        }
        /// <summary>
        /// Hovering shows the model's info picture, and leaving restores the plain picture.
        /// </summary>
        private void pbToken1_MouseEnter(object sender, EventArgs e)
        {
            SetImage(pbToken1, Properties.Resources.t338M_info);
        }
        private void pbToken2_MouseEnter(object sender, EventArgs e)
        {
            SetImage(pbToken2, Properties.Resources.t337K_info_new);
        }
        private void pbToken3_MouseEnter(object sender, EventArgs e)
        {
            SetImage(pbToken3, Properties.Resources.t338S_info);
        }
        private void pbToken1_MouseLeave(object sender, EventArgs e)
        {
            SetImage(pbToken1, Properties.Resources.t338M);
        }

        private void pbToken2_MouseLeave(object sender, EventArgs e)
        {
            SetImage(pbToken2, Properties.Resources.t337K);
        }
        private void pbToken3_MouseLeave(object sender, EventArgs e)
        {
            SetImage(pbToken3, Properties.Resources.t338S);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. Run then treats the result as not OK and
        /// builds nothing.
        /// </summary>
        private void FormBuyToken_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {                
                DialogResult = DialogResult.Cancel;             
            }
        }
        /// <summary>
        /// Caps the count at 99. The label and total refresh even when the cap keeps the count
        /// unchanged.
        /// </summary>
        private void bt_plus1_Click(object sender, EventArgs e)
        {
            if (models.Prices[Token338M].Count < 99)
            {
                models.Prices[Token338M].Count++;
            }
            lb_count1.Text = models.Prices[Token338M].Count.ToString();
            SelectSum();
        }

        private void bt_plus2_Click(object sender, EventArgs e)
        {
            if (models.Prices["337K"].Count < 99)
            {
                models.Prices["337K"].Count++;
            }
            lb_count2.Text = models.Prices["337K"].Count.ToString();
            SelectSum();
        }
        private void bt_plus3_Click(object sender, EventArgs e)
        {
            if (models.Prices[Token338S].Count < 99)
            {
                models.Prices[Token338S].Count++;
            }
            lb_count3.Text = models.Prices[Token338S].Count.ToString();
            SelectSum();
        }

        /// <summary>
        /// Stops at 0, so a count never goes negative and SelectOneOfThem can rely on a positive
        /// value.
        /// </summary>
        private void bt_minus1_Click(object sender, EventArgs e)
        {
            if (models.Prices[Token338M].Count > 0)
            {
                models.Prices[Token338M].Count--;
            }
            lb_count1.Text = models.Prices[Token338M].Count.ToString();
            SelectSum();
        }

        private void bt_minus2_Click(object sender, EventArgs e)
        {
            if (models.Prices["337K"].Count > 0)
            {
                models.Prices["337K"].Count--;
            }
            lb_count2.Text = models.Prices["337K"].Count.ToString();
            SelectSum();
        }

        private void bt_minus3_Click(object sender, EventArgs e)
        {
            if (models.Prices[Token338S].Count > 0)
            {
                models.Prices[Token338S].Count--;
            }
            lb_count3.Text = models.Prices[Token338S].Count.ToString();
            SelectSum();
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open when every count is 0. Setting OK
        /// closes it and lets Run build the documents.
        /// </summary>
        private void utbInv_Click(object sender, EventArgs e)
        {
            if (!SelectOneOfThem())
            {
                MsgBox.Show("Вкажіть кількість захищених носіїв");
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The price labels start as "1000 грн" and the counts as
        /// "0" until Load overwrites them. Each price label shares its location with a description
        /// label and is right-aligned, so the two read as one row.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBuyToken));
            this.comment = new Label();
            this.lbCaption = new Label();
            this.lb_allSum = new Label();
            this.pnlSelectContract = new Panel();
            this.rb_isGospOrg = new RadioButton();
            this.rd_isBuget = new RadioButton();
            this.cbNeedContract = new CheckBox();
            this.pbToken1 = new PictureBox();
            this.lb_name338m = new Label();
            this.lbprice_t338m = new Label();
            this.cb_modelMemory = new ComboBox();
            this.lbprice_t337k = new Label();
            this.lb_name337k = new Label();
            this.pbToken2 = new PictureBox();
            this.lbprice_t338s = new Label();
            this.lb_name338s = new Label();
            this.pbToken3 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.bt_plus1 = new Button();
            this.bt_minus1 = new Button();
            this.lb_count1 = new Label();
            this.label2 = new Label();
            this.lb_count2 = new Label();
            this.bt_minus2 = new Button();
            this.bt_plus2 = new Button();
            this.lb_count3 = new Label();
            this.bt_minus3 = new Button();
            this.bt_plus3 = new Button();
            this.pictureBox2 = new PictureBox();
            this.lb_text1 = new Label();
            this.lb_text2 = new Label();
            this.lb_text3 = new Label();
            this.lb_338mWait = new Label();
            this.lb_337kWait = new Label();
            this.lb_338sWait = new Label();
            this.utbInv = new DevExpress.XtraEditors.SimpleButton();
            this.pnlSelectContract.SuspendLayout();
            ((ISupportInitialize)(this.pbToken1)).BeginInit();
            ((ISupportInitialize)(this.pbToken2)).BeginInit();
            ((ISupportInitialize)(this.pbToken3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // comment
            // 
            this.comment.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.comment.Location = new Point(239, 24);
            this.comment.Name = "comment";
            this.comment.Size = new Size(709, 117);
            this.comment.TabIndex = 3;
            this.comment.Text = resources.GetString("comment.Text");
            // 
            // lbCaption
            // 
            this.lbCaption.AutoSize = true;
            this.lbCaption.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbCaption.Location = new Point(360, 176);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new Size(297, 23);
            this.lbCaption.TabIndex = 4;
            this.lbCaption.Text = "Форми захищеного носія:";
            // 
            // lb_allSum
            // 
            this.lb_allSum.AutoSize = true;
            this.lb_allSum.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lb_allSum.Location = new Point(57, 518);
            this.lb_allSum.Name = "lb_allSum";
            this.lb_allSum.Size = new Size(122, 18);
            this.lb_allSum.TabIndex = 6;
            this.lb_allSum.Text = "Всього: 0грн";
            // 
            // pnlSelectContract
            // 
            this.pnlSelectContract.Controls.Add(this.rb_isGospOrg);
            this.pnlSelectContract.Controls.Add(this.rd_isBuget);
            this.pnlSelectContract.Location = new Point(78, 574);
            this.pnlSelectContract.Name = "pnlSelectContract";
            this.pnlSelectContract.Size = new Size(283, 52);
            this.pnlSelectContract.TabIndex = 7;
            // 
            // rb_isGospOrg
            // 
            this.rb_isGospOrg.AutoSize = true;
            this.rb_isGospOrg.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rb_isGospOrg.Location = new Point(3, 28);
            this.rb_isGospOrg.Name = "rb_isGospOrg";
            this.rb_isGospOrg.Size = new Size(230, 18);
            this.rb_isGospOrg.TabIndex = 1;
            this.rb_isGospOrg.Text = "Госп. розрахункова організація";
            this.rb_isGospOrg.UseVisualStyleBackColor = true;
            this.rb_isGospOrg.CheckedChanged += new EventHandler(this.rb_isGospOrg_CheckedChanged);
            // 
            // rd_isBuget
            // 
            this.rd_isBuget.AutoSize = true;
            this.rd_isBuget.Checked = true;
            this.rd_isBuget.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rd_isBuget.Location = new Point(3, 3);
            this.rd_isBuget.Name = "rd_isBuget";
            this.rd_isBuget.Size = new Size(172, 18);
            this.rd_isBuget.TabIndex = 0;
            this.rd_isBuget.TabStop = true;
            this.rd_isBuget.Text = "Бюджетна організація";
            this.rd_isBuget.UseVisualStyleBackColor = true;
            this.rd_isBuget.CheckedChanged += new EventHandler(this.rd_isBuget_CheckedChanged);
            // 
            // cbNeedContract
            // 
            this.cbNeedContract.AutoSize = true;
            this.cbNeedContract.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cbNeedContract.Location = new Point(60, 551);
            this.cbNeedContract.Name = "cbNeedContract";
            this.cbNeedContract.Size = new Size(281, 20);
            this.cbNeedContract.TabIndex = 8;
            this.cbNeedContract.Text = "Сформувати договір купівлі-продажу";
            this.cbNeedContract.UseVisualStyleBackColor = true;
            this.cbNeedContract.CheckedChanged += new EventHandler(this.cbNeedContract_CheckedChanged);
            // 
            // pbToken1
            // 
            this.pbToken1.Image = Properties.Resources.t338M;
            this.pbToken1.Location = new Point(60, 250);
            this.pbToken1.Name = "pbToken1";
            this.pbToken1.Size = new Size(260, 147);
            this.pbToken1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbToken1.TabIndex = 10;
            this.pbToken1.TabStop = false;
            this.pbToken1.MouseEnter += new EventHandler(this.pbToken1_MouseEnter);
            this.pbToken1.MouseLeave += new EventHandler(this.pbToken1_MouseLeave);
            // 
            // lb_name338m
            // 
            this.lb_name338m.AutoSize = true;
            this.lb_name338m.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lb_name338m.Location = new Point(114, 231);
            this.lb_name338m.Name = "lb_name338m";
            this.lb_name338m.Size = new Size(146, 16);
            this.lb_name338m.TabIndex = 13;
            this.lb_name338m.Text = "SecureToken-338M";
            // 
            // lbprice_t338m
            // 
            this.lbprice_t338m.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbprice_t338m.Location = new Point(60, 411);
            this.lbprice_t338m.Name = "lbprice_t338m";
            this.lbprice_t338m.Size = new Size(260, 18);
            this.lbprice_t338m.TabIndex = 18;
            this.lbprice_t338m.Text = "1000 грн";
            this.lbprice_t338m.TextAlign = ContentAlignment.TopRight;
            // 
            // cb_modelMemory
            // 
            this.cb_modelMemory.Enabled = false;
            this.cb_modelMemory.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cb_modelMemory.FormattingEnabled = true;
            this.cb_modelMemory.Location = new Point(60, 441);
            this.cb_modelMemory.Name = "cb_modelMemory";
            this.cb_modelMemory.Size = new Size(72, 24);
            this.cb_modelMemory.TabIndex = 24;
            this.cb_modelMemory.Visible = false;
            // 
            // lbprice_t337k
            // 
            this.lbprice_t337k.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbprice_t337k.Location = new Point(375, 411);
            this.lbprice_t337k.Name = "lbprice_t337k";
            this.lbprice_t337k.Size = new Size(260, 18);
            this.lbprice_t337k.TabIndex = 28;
            this.lbprice_t337k.Text = "1000 грн";
            this.lbprice_t337k.TextAlign = ContentAlignment.TopRight;
            // 
            // lb_name337k
            // 
            this.lb_name337k.AutoSize = true;
            this.lb_name337k.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lb_name337k.Location = new Point(433, 231);
            this.lb_name337k.Name = "lb_name337k";
            this.lb_name337k.Size = new Size(143, 16);
            this.lb_name337k.TabIndex = 27;
            this.lb_name337k.Text = "SecureToken-337K";
            // 
            // pbToken2
            // 
            this.pbToken2.Image = Properties.Resources.t337K;
            this.pbToken2.Location = new Point(375, 250);
            this.pbToken2.Name = "pbToken2";
            this.pbToken2.Size = new Size(260, 147);
            this.pbToken2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbToken2.TabIndex = 26;
            this.pbToken2.TabStop = false;
            this.pbToken2.MouseEnter += new EventHandler(this.pbToken2_MouseEnter);
            this.pbToken2.MouseLeave += new EventHandler(this.pbToken2_MouseLeave);
            // 
            // lbprice_t338s
            // 
            this.lbprice_t338s.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbprice_t338s.Location = new Point(690, 411);
            this.lbprice_t338s.Name = "lbprice_t338s";
            this.lbprice_t338s.Size = new Size(260, 18);
            this.lbprice_t338s.TabIndex = 33;
            this.lbprice_t338s.Text = "1000 грн";
            this.lbprice_t338s.TextAlign = ContentAlignment.TopRight;
            // 
            // lb_name338s
            // 
            this.lb_name338s.AutoSize = true;
            this.lb_name338s.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lb_name338s.Location = new Point(746, 231);
            this.lb_name338s.Name = "lb_name338s";
            this.lb_name338s.Size = new Size(143, 16);
            this.lb_name338s.TabIndex = 32;
            this.lb_name338s.Text = "SecureToken-338S";
            // 
            // pbToken3
            // 
            this.pbToken3.Image = Properties.Resources.t338S;
            this.pbToken3.Location = new Point(690, 250);
            this.pbToken3.Name = "pbToken3";
            this.pbToken3.Size = new Size(260, 147);
            this.pbToken3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbToken3.TabIndex = 31;
            this.pbToken3.TabStop = false;
            this.pbToken3.MouseEnter += new EventHandler(this.pbToken3_MouseEnter);
            this.pbToken3.MouseLeave += new EventHandler(this.pbToken3_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.csk_logo;
            this.pictureBox1.Location = new Point(117, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(75, 83);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            // 
            // bt_plus1
            // 
            this.bt_plus1.BackColor = Color.Snow;
            this.bt_plus1.BackgroundImage = Properties.Resources.window_token_plus;
            this.bt_plus1.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_plus1.FlatAppearance.BorderColor = Color.Black;
            this.bt_plus1.FlatAppearance.BorderSize = 0;
            this.bt_plus1.FlatStyle = FlatStyle.Flat;
            this.bt_plus1.Location = new Point(295, 441);
            this.bt_plus1.Name = "bt_plus1";
            this.bt_plus1.RightToLeft = RightToLeft.No;
            this.bt_plus1.Size = new Size(25, 25);
            this.bt_plus1.TabIndex = 38;
            this.bt_plus1.UseVisualStyleBackColor = false;
            this.bt_plus1.Click += new EventHandler(this.bt_plus1_Click);
            // 
            // bt_minus1
            // 
            this.bt_minus1.BackColor = Color.Snow;
            this.bt_minus1.BackgroundImage = Properties.Resources.window_token_minus;
            this.bt_minus1.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_minus1.FlatAppearance.BorderColor = Color.Black;
            this.bt_minus1.FlatAppearance.BorderSize = 0;
            this.bt_minus1.FlatStyle = FlatStyle.Flat;
            this.bt_minus1.Location = new Point(230, 441);
            this.bt_minus1.Name = "bt_minus1";
            this.bt_minus1.RightToLeft = RightToLeft.No;
            this.bt_minus1.Size = new Size(25, 25);
            this.bt_minus1.TabIndex = 40;
            this.bt_minus1.UseVisualStyleBackColor = false;
            this.bt_minus1.Click += new EventHandler(this.bt_minus1_Click);
            // 
            // lb_count1
            // 
            this.lb_count1.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lb_count1.Location = new Point(262, 444);
            this.lb_count1.Name = "lb_count1";
            this.lb_count1.Size = new Size(28, 18);
            this.lb_count1.TabIndex = 41;
            this.lb_count1.Text = "0";
            this.lb_count1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new Point(57, 479);
            this.label2.Name = "label2";
            this.label2.Size = new Size(384, 16);
            this.label2.TabIndex = 42;
            this.label2.Text = "Для кожного ключа використовується окремий токен.";
            // 
            // lb_count2
            // 
            this.lb_count2.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lb_count2.Location = new Point(577, 444);
            this.lb_count2.Name = "lb_count2";
            this.lb_count2.Size = new Size(28, 18);
            this.lb_count2.TabIndex = 45;
            this.lb_count2.Text = "0";
            this.lb_count2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bt_minus2
            // 
            this.bt_minus2.BackColor = Color.Snow;
            this.bt_minus2.BackgroundImage = Properties.Resources.window_token_minus;
            this.bt_minus2.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_minus2.FlatAppearance.BorderColor = Color.Black;
            this.bt_minus2.FlatAppearance.BorderSize = 0;
            this.bt_minus2.FlatStyle = FlatStyle.Flat;
            this.bt_minus2.Location = new Point(545, 441);
            this.bt_minus2.Name = "bt_minus2";
            this.bt_minus2.RightToLeft = RightToLeft.No;
            this.bt_minus2.Size = new Size(25, 25);
            this.bt_minus2.TabIndex = 44;
            this.bt_minus2.UseVisualStyleBackColor = false;
            this.bt_minus2.Click += new EventHandler(this.bt_minus2_Click);
            // 
            // bt_plus2
            // 
            this.bt_plus2.BackColor = Color.Snow;
            this.bt_plus2.BackgroundImage = Properties.Resources.window_token_plus;
            this.bt_plus2.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_plus2.FlatAppearance.BorderColor = Color.Black;
            this.bt_plus2.FlatAppearance.BorderSize = 0;
            this.bt_plus2.FlatStyle = FlatStyle.Flat;
            this.bt_plus2.Location = new Point(610, 441);
            this.bt_plus2.Name = "bt_plus2";
            this.bt_plus2.RightToLeft = RightToLeft.No;
            this.bt_plus2.Size = new Size(25, 25);
            this.bt_plus2.TabIndex = 43;
            this.bt_plus2.UseVisualStyleBackColor = false;
            this.bt_plus2.Click += new EventHandler(this.bt_plus2_Click);
            // 
            // lb_count3
            // 
            this.lb_count3.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lb_count3.Location = new Point(892, 444);
            this.lb_count3.Name = "lb_count3";
            this.lb_count3.Size = new Size(28, 18);
            this.lb_count3.TabIndex = 48;
            this.lb_count3.Text = "0";
            this.lb_count3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bt_minus3
            // 
            this.bt_minus3.BackColor = Color.Snow;
            this.bt_minus3.BackgroundImage = Properties.Resources.window_token_minus;
            this.bt_minus3.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_minus3.FlatAppearance.BorderColor = Color.Black;
            this.bt_minus3.FlatAppearance.BorderSize = 0;
            this.bt_minus3.FlatStyle = FlatStyle.Flat;
            this.bt_minus3.Location = new Point(860, 441);
            this.bt_minus3.Name = "bt_minus3";
            this.bt_minus3.RightToLeft = RightToLeft.No;
            this.bt_minus3.Size = new Size(25, 25);
            this.bt_minus3.TabIndex = 47;
            this.bt_minus3.UseVisualStyleBackColor = false;
            this.bt_minus3.Click += new EventHandler(this.bt_minus3_Click);
            // 
            // bt_plus3
            // 
            this.bt_plus3.BackColor = Color.Snow;
            this.bt_plus3.BackgroundImage = Properties.Resources.window_token_plus;
            this.bt_plus3.BackgroundImageLayout = ImageLayout.Stretch;
            this.bt_plus3.FlatAppearance.BorderColor = Color.Black;
            this.bt_plus3.FlatAppearance.BorderSize = 0;
            this.bt_plus3.FlatStyle = FlatStyle.Flat;
            this.bt_plus3.Location = new Point(925, 441);
            this.bt_plus3.Name = "bt_plus3";
            this.bt_plus3.RightToLeft = RightToLeft.No;
            this.bt_plus3.Size = new Size(25, 25);
            this.bt_plus3.TabIndex = 46;
            this.bt_plus3.UseVisualStyleBackColor = false;
            this.bt_plus3.Click += new EventHandler(this.bt_plus3_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.token_shadow;
            this.pictureBox2.Location = new Point(216, 22);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(19, 105);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 49;
            this.pictureBox2.TabStop = false;
            // 
            // lb_text1
            // 
            this.lb_text1.AutoSize = true;
            this.lb_text1.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lb_text1.Location = new Point(60, 411);
            this.lb_text1.Name = "lb_text1";
            this.lb_text1.Size = new Size(166, 18);
            this.lb_text1.TabIndex = 53;
            this.lb_text1.Text = "Пластиковий корпус";
            // 
            // lb_text2
            // 
            this.lb_text2.AutoSize = true;
            this.lb_text2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lb_text2.Location = new Point(372, 411);
            this.lb_text2.Name = "lb_text2";
            this.lb_text2.Size = new Size(145, 18);
            this.lb_text2.TabIndex = 54;
            this.lb_text2.Text = "Металевий роз’єм";
            // 
            // lb_text3
            // 
            this.lb_text3.AutoSize = true;
            this.lb_text3.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lb_text3.Location = new Point(690, 411);
            this.lb_text3.Name = "lb_text3";
            this.lb_text3.Size = new Size(150, 18);
            this.lb_text3.TabIndex = 55;
            this.lb_text3.Text = "Металевий корпус";
            // 
            // lb_338mWait
            // 
            this.lb_338mWait.AutoSize = true;
            this.lb_338mWait.BackColor = Color.Transparent;
            this.lb_338mWait.ForeColor = Color.Red;
            this.lb_338mWait.Location = new Point(182, 372);
            this.lb_338mWait.Name = "lb_338mWait";
            this.lb_338mWait.Size = new Size(129, 13);
            this.lb_338mWait.TabIndex = 56;
            this.lb_338mWait.Text = "Очікується поставка";
            this.lb_338mWait.Visible = false;
            // 
            // lb_337kWait
            // 
            this.lb_337kWait.AutoSize = true;
            this.lb_337kWait.BackColor = Color.Transparent;
            this.lb_337kWait.ForeColor = Color.Red;
            this.lb_337kWait.Location = new Point(493, 372);
            this.lb_337kWait.Name = "lb_337kWait";
            this.lb_337kWait.Size = new Size(129, 13);
            this.lb_337kWait.TabIndex = 57;
            this.lb_337kWait.Text = "Очікується поставка";
            this.lb_337kWait.Visible = false;
            // 
            // lb_338sWait
            // 
            this.lb_338sWait.AutoSize = true;
            this.lb_338sWait.BackColor = Color.Transparent;
            this.lb_338sWait.ForeColor = Color.Red;
            this.lb_338sWait.Location = new Point(810, 372);
            this.lb_338sWait.Name = "lb_338sWait";
            this.lb_338sWait.Size = new Size(129, 13);
            this.lb_338sWait.TabIndex = 58;
            this.lb_338sWait.Text = "Очікується поставка";
            this.lb_338sWait.Visible = false;
            // 
            // utbInv
            // 
            this.utbInv.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.utbInv.Appearance.Font = new Font("Segoe UI", 13F);
            this.utbInv.Appearance.Options.UseFont = true;
            this.utbInv.AutoWidthInLayoutControl = true;
            this.utbInv.Location = new Point(690, 574);
            this.utbInv.Name = "utbInv";
            this.utbInv.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.utbInv.Size = new Size(260, 51);
            this.utbInv.TabIndex = 59;
            this.utbInv.Text = "Сформувати рахунок";
            this.utbInv.Click += new EventHandler(this.utbInv_Click);
            // 
            // FormBuyToken
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(1004, 652);
            this.Controls.Add(this.utbInv);
            this.Controls.Add(this.lb_338sWait);
            this.Controls.Add(this.lb_337kWait);
            this.Controls.Add(this.lb_338mWait);
            this.Controls.Add(this.lb_text3);
            this.Controls.Add(this.lb_text2);
            this.Controls.Add(this.lb_text1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lb_count3);
            this.Controls.Add(this.bt_minus3);
            this.Controls.Add(this.bt_plus3);
            this.Controls.Add(this.lb_count2);
            this.Controls.Add(this.bt_minus2);
            this.Controls.Add(this.bt_plus2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lb_count1);
            this.Controls.Add(this.bt_minus1);
            this.Controls.Add(this.bt_plus1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbprice_t338s);
            this.Controls.Add(this.lb_name338s);
            this.Controls.Add(this.pbToken3);
            this.Controls.Add(this.lbprice_t337k);
            this.Controls.Add(this.lb_name337k);
            this.Controls.Add(this.pbToken2);
            this.Controls.Add(this.cb_modelMemory);
            this.Controls.Add(this.lbprice_t338m);
            this.Controls.Add(this.lb_name338m);
            this.Controls.Add(this.pbToken1);
            this.Controls.Add(this.cbNeedContract);
            this.Controls.Add(this.pnlSelectContract);
            this.Controls.Add(this.lb_allSum);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.comment);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBuyToken";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormBuyToken";
            this.Load += new EventHandler(this.FormBuyToken_Load);
            this.KeyDown += new KeyEventHandler(this.FormBuyToken_KeyDown);
            this.pnlSelectContract.ResumeLayout(false);
            this.pnlSelectContract.PerformLayout();
            ((ISupportInitialize)(this.pbToken1)).EndInit();
            ((ISupportInitialize)(this.pbToken2)).EndInit();
            ((ISupportInitialize)(this.pbToken3)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
