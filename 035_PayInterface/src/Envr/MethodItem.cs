using System;

namespace PayInterface.Envr
{
    /**
    * @brief класс описывает Метод начисления/удержания
    */
    [Serializable]
    public class MethodItem
    {
        /// <summary>
        /// код метода
        /// </summary>
        private int code; 
        /// <summary>
        /// номер метода
        /// </summary>
        private short num; 
        /// <summary>
        /// наименовние метода
        /// </summary>
        private string name;
        /// <summary>
        /// тип метода(внешний или внутренний )
        /// </summary>
        private int cm_type;
        /// <summary>
        /// код системного метода
        /// </summary>
        private int cm_sys;
        /// <summary>
        /// код постобработчика
        /// </summary>
        private string prg;
        /// <summary>
        /// описание формулы расчета  (либо наименование входной переменной метода)
        /// </summary>
        private string explan;
        /// <summary>
        /// код предобработчика
        /// </summary>
        private string postprg;
        /// <summary>
        /// требуется привести объект в соотвтствие с БД
        /// </summary>
        private Int16 ischange; 
        
        public int Code
        {
            get { return code; }
            set { code = value; }
        }
        public Int16 Num
        {
            get { return num; }
            private set { num = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Cm_type
        {
            get { return cm_type; }
            set { cm_type = value; }
        }
        public int Cm_sys
        {
            get { return cm_sys; }
            set { cm_sys = value; }
        }
        public string Prg
        {
            get { return prg; }
            set { prg = value; }
        }
        public string Explan
        {
            get { return explan; }
            set { explan = value; }
        }
        public string Postprg
        {
            get { return postprg; }
            set { postprg = value; }
        }
        public Int16 Ischange
        {
            get { return ischange; }
            set { ischange = value; }
        }

        /// <summary>
        /// pchange is stored as the flag that marks the object as needing to be brought in line
        /// with the database; MethodList always passes 0 except through the overload that takes it
        /// explicitly.
        /// </summary>
        public MethodItem(int pcode, Int16 pnum, string pname, int pcmtype, int pcmsys, string pprg, string pexplan, string ppostprg,
            Int16 pchange)
        {
            code = pcode;
            num = pnum;
            name = pname;
            cm_type = pcmtype;
            cm_sys = pcmsys;
            prg = pprg;
            explan = pexplan;
            postprg = ppostprg;
            ischange = pchange;
        }
    }
}
