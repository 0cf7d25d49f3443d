using System;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Signing
{
    public partial class UCSignSecure : UserControl
    {
        public delegate void ChangeMethodHandler();
        public ChangeMethodHandler ChangesHandler { get; set; }
        private SignSecureParams param;
        /// <summary>
        /// Получия объекта интерфейса по параметрам безопасности подписи
        /// </summary>
        private ISignSecure signsecure
        {
            // Fetched from MELVILIAEnvironment on every access. Nothing is cached here.
            get { return MELVILIAEnvironment.GetObject<ISignSecure>(); }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public UCSignSecure()
        {
            InitializeComponent();
            // Start unchecked and disabled so the panel stays off when GetParams returns null.
            uChESecure.Checked = false;
            ultraGroupBox1.Enabled = false;
            LoadParams();
            // The checkbox handlers are attached only after loading, so showing the loaded flags
            // does not run uChE_CheckedChanged. The text editors' TextChanged handlers are wired
            // in InitializeComponent and do run, writing the displayed values back into param.
            uChESecure.CheckedChanged += uChE_CheckedChanged;
            uChEComplex.CheckedChanged += uChE_CheckedChanged;

        }

        /// <summary>
        /// Сохранить параметры безопасности подписи
        /// </summary>
        public void SaveParams()
        {
            // Stores param as it is, without validation. Call CheckParams first.
            signsecure.SetParams(param);
        }

        /// <summary>
        /// Проверка введенных значений параметров безопасности
        /// </summary>
        /// <returns>Собственно результат проверки</returns>
        public bool CheckParams()
        {
            // Ranges are checked only while protection is on. With it off, out-of-range fields
            // still pass.
            if (param != null && param.IsSecureSign)
            if (!uTEMinLengthValidating() || !utEExpireValidateng())
                 return false;
            return true;
        }

        /// <summary>
        /// Загрузить параметры безопасности
        /// </summary>
        private void LoadParams()
        {
            param = signsecure.GetParams();
            ApplyParamsToControl(); //Отобразить значения на форме в контролах
        }

        /// <summary>
        /// Вывод параметров безопасности на форму (в контролы)
        /// </summary>
        private void ApplyParamsToControl()
        {
            if (param == null)//Если параметров нет, не делаем ничего
                return;
            uChESecure.Checked = param.IsSecureSign;
            ultraGroupBox1.Enabled = uChESecure.Checked; //Галка отвечает за разрешение или запрет элементов на панели
            uChEComplex.Checked = param.IsComplexPass;
            // An out-of-range stored length is shown as MIN_MINLENGTH, and the TextChanged handler
            // then stores that value in param.
            uTEMinLength.Text = (param.MinLength < SignSecureParams.MIN_MINLENGTH || param.MinLength > SignSecureParams.MAX_MINLENGTH) ?
                           SignSecureParams.MIN_MINLENGTH.ToString() : param.MinLength.ToString();  
            // If no lifetime was ever set, the field stays empty, and an empty field passes
            // validation.
            if (param.PassExpireSet()) //Срок действия устанавливался
                uTEExpire.Text = (param.PassExpire < SignSecureParams.MIN_PASSEXPIRE || param.PassExpire > SignSecureParams.MAX_PASSEXPIRE) ?
                           SignSecureParams.MIN_PASSEXPIRE.ToString() : param.PassExpire.ToString();
         }

        /// <summary>
        /// Он что-то тут сменился в контролах
        /// </summary>
        private void SomethingChanges()
        {
            if (ChangesHandler != null) //Выполняется, когда зарегистрирован обработчик изменений
                ChangesHandler();
        }

        /// <summary>
        /// Событие при изменении состояния флагов секретности и сложности пароля
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uChE_CheckedChanged(object sender, EventArgs e)
        {
            // The change handler runs before param is updated, so it still sees the previous flag
            // values.
            SomethingChanges();  //Регистрация событий для сохранения настроек на форме с параметрами
            ultraGroupBox1.Enabled = uChESecure.Checked;  //Галка отвечает за разрешение или запрет элементов на панели
            if (param == null)
                return;
            param.IsSecureSign = uChESecure.Checked;
            param.IsComplexPass = uChEComplex.Checked;
        }

        /// <summary>
        /// Обработка событий при изменении минимальной длины пароля
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uTEMinLength_TextChanged(object sender, EventArgs e)
        {
            SomethingChanges(); //Регистрация событий для сохранения настроек на форме с параметрами
            if (param == null)
                return;
            // Empty or non-numeric text would not parse, so the minimum is stored instead.
            int minLength;
            if (int.TryParse(uTEMinLength.Text, out minLength))
                param.MinLength = minLength;
            else
                param.SetminMinLength(); //Установить минимальное значение длины
        }

        /// <summary>
        /// Обработка событий изменения срока дейсвия пароля
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uTEExpire_TextChanged(object sender, EventArgs e)
        {
            SomethingChanges(); //Регистрация событий для сохранения настроек на форме с параметрами
            if (param == null)
                return;

            int passExpire;
            if (int.TryParse(uTEExpire.Text, out passExpire))
                param.PassExpire = passExpire;
            else
                param.SetminPassExpire(); //Установить минимальный срок действия пароля
        }

        //Пропускает в поля минимальная длинна и Срок действия пароля только цифры
        //и ограничивает длину
        private void uTE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through so the field can still be edited.
            if (Char.IsControl(e.KeyChar)) //Если управляющий символ
                e.Handled = false; 
            else if (Char.IsDigit(e.KeyChar)) //Если число
            {
                var parent = (UltraTextEditor)sender;
                // Digits are refused once the text has 4 characters, so typed values stay at 4
                // digits (at most 9999).
                if (parent.Text.Length > 3)
                    e.Handled = true;
            }
            else 
                e.Handled = true; //В противном случае запрещаем
        }

        /// <summary>
        /// Проверяет значение Минимальная длина пароля (min-max)
        /// </summary>
        /// <returns></returns>
        private bool uTEMinLengthValidating()
        {
            //Проверка допустимости введенного значения
            int val = (!string.IsNullOrEmpty(uTEMinLength.Text)) ? Convert.ToInt32(uTEMinLength.Text) : 0;
            // Empty text is checked as 0.
            if (val < Convert.ToInt32(ZvitInterface.SignSecureParams.MIN_MINLENGTH) ||
                val > Convert.ToInt32(ZvitInterface.SignSecureParams.MAX_MINLENGTH))
            {
                MsgBox.Show(string.Format("Поле 'Мінімальна довжина' приймає значення в діапазоні від {0} до {1}",
                    ZvitInterface.SignSecureParams.MIN_MINLENGTH, ZvitInterface.SignSecureParams.MAX_MINLENGTH),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                uTEMinLength.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Валидация Срока действия пароля
        /// </summary>
        /// <returns></returns>
        private bool utEExpireValidateng()
        {
            //Проверка на пустоту
            if (string.IsNullOrEmpty(uTEExpire.Text)) 
                return true;
            // Reached only with non-empty text, since an empty lifetime means none is set.
            int val = Convert.ToInt32(uTEExpire.Text);
            if (val < Convert.ToInt32(ZvitInterface.SignSecureParams.MIN_PASSEXPIRE) || val > Convert.ToInt32(ZvitInterface.SignSecureParams.MAX_PASSEXPIRE))
            {
                MsgBox.Show(string.Format("Поле 'Термін дії пароля' приймає значення в діапазоні від {0} до {1}",
                    ZvitInterface.SignSecureParams.MIN_PASSEXPIRE, ZvitInterface.SignSecureParams.MAX_PASSEXPIRE),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


    }
}
