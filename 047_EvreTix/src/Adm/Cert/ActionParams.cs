/*
 * Carries eight values between callers, namely an action name, a message, two byte buffers, a
 * password string, a certificate name and a start and end date, as plain get/set properties with
 * no validation or logic, so they can be set and read in any order.
 */
using System;
namespace EvreTix.Adm.Cert
{
    public class ActionParams
    {
        private string _ActionName;

        private string _Message;

        private byte[] _SelCertBuffer;

        private byte[] _SelSKeyBuffer;

        private string _SelSKeyPwd;

        private string _SelCertName;

        /// <summary>
        /// Unset DateTime fields read as DateTime.MinValue, and unset strings and arrays read as
        /// null; nothing here checks that CertDtStart comes before CertDtEnd.
        /// </summary>
        private DateTime _CertDtStart;

        private DateTime _CertDtEnd;

        public string ActionName
        {
            get
            {
                return _ActionName;
            }
            set
            {
                _ActionName = value;
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }

        /// <summary>
        /// The setter keeps the array reference it is given, so later changes the caller makes to
        /// that array show through this property.
        /// </summary>
        public byte[] SelCertBuffer
        {
            get
            {
                return _SelCertBuffer;
            }
            set
            {
                _SelCertBuffer = value;
            }
        }

        /// <summary>
        /// Stores its array by reference like SelCertBuffer, and nothing here ties it to
        /// SelSKeyPwd.
        /// </summary>
        public byte[] SelSKeyBuffer
        {
            get
            {
                return _SelSKeyBuffer;
            }
            set
            {
                _SelSKeyBuffer = value;
            }
        }

        public string SelSKeyPwd
        {
            get
            {
                return _SelSKeyPwd;
            }
            set
            {
                _SelSKeyPwd = value;
            }
        }

        public string SelCertName
        {
            get
            {
                return _SelCertName;
            }
            set
            {
                _SelCertName = value;
            }
        }

        public DateTime CertDtStart
        {
            get
            {
                return _CertDtStart;
            }
            set
            {
                _CertDtStart = value;
            }
        }

        public DateTime CertDtEnd
        {
            get
            {
                return _CertDtEnd;
            }
            set
            {
                _CertDtEnd = value;
            }
        }
    }
}
