using System;

namespace PayInterface.Units
{
    /// <summary>Одснтака фонда</summary>
    [Serializable]
    public class LicFundItem
    {
        /// <summary>Код записи</summary>
        private int code;

        /// <summary>Код записи</summary>
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>Фонд</summary>
        private bool fd_const;

        /// <summary>Фонд</summary>
        public bool Fd_const
        {
            get { return fd_const; }
            set { fd_const = value; }
        }

        /// <summary>Код работника</summary>
        private long idpers;

        /// <summary>Код работника</summary>
        public long Idpers
        {
            get { return idpers; }
            set { idpers = value; }
        }

        /// <summary>Код начисления</summary>
        private int cdfd;

        /// <summary>Код начисления</summary>
        public int Cdfd
        {
            get { return cdfd; }
            set { cdfd = value; }
        }

        private bool iscalcall;
        /// <summary>Признак расчета по всем работникам</summary>
        public bool Iscalcall
        {
            get { return iscalcall; }
            set { iscalcall = value; }
        }

        /// <summary>Конструктор объекта Фонда</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pfd_const">Фонд</param>
        /// <param name="pcdfd">Код фонда</param>
        /// <param name="pidpers">Код работника</param>
        /// <param name="piscalcall">Признак расчета по всем работникам</param>
        public LicFundItem(int pcode, bool pfd_const, int pcdfd, long pidpers, bool piscalcall)
		{
			// The item only holds the passed values; no check is made on the codes or the worker
			// id.
			this.code = pcode;
			this.fd_const = pfd_const;
            this.cdfd = pcdfd;
            this.idpers = pidpers;
            this.iscalcall = piscalcall;
		}
    }
}
