/*
 * Holds the invoice module settings as a configuration section, where each property reads and
 * writes the base indexer under its attribute name, with attribute defaults where declared.
 * PerDate falls back to the first day of the current month when no date is stored. RstType is
 * computed from PerDate's year and the IsCurrFirmJur flag, so when PerDate is unset its result
 * also depends on the current clock.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Конфігурація модуля накладних
    /// </summary>
    public sealed class NaklConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Ініціалізувати клас ConfigurationSection
        /// </summary>
        public NaklConfigurationSection()
        {
        }

        /// <summary>
        /// Автоматична нумерація документів
        /// </summary>
        [ConfigurationProperty("AutoNum", DefaultValue = true)]
        public bool AutoNum
        {
            get
            {
                return (bool)this["AutoNum"];
            }
            set
            {
                this["AutoNum"] = value;
            }
        }

        /// <summary>
        /// Дата перевезення вантажу; якщо не задана - перше число поточного місяця
        /// </summary>
        [ConfigurationProperty("PerDate")]
        public System.DateTime PerDate
        {
            get
            {
                // Fallback built from today's year and month with day 1 and time zero; for
                // example, any moment on 15 March gives 1 March 00:00.
                System.DateTime defaultValue = new System.DateTime(
                    System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
                System.DateTime configValue = (System.DateTime)(this["PerDate"]);

                // A stored value equal to DateTime.MinValue is treated as not set, so the
                // current-month fallback is kept.
                if (configValue != default(System.DateTime))
                {
                    defaultValue = (System.DateTime)(this["PerDate"]);
                }

                return defaultValue;
            }
            set
            {
                // Storing DateTime.MinValue makes the getter fall back to the first day of the
                // current month again.
                this["PerDate"] = value;
            }
        }

        /// <summary>
        /// Тип виключення втрат
        /// </summary>
        [ConfigurationProperty("PerType", DefaultValue = (int)0)]
        public int PerType
        {
            get
            {
                return (int)this["PerType"];
            }
            set
            {
                this["PerType"] = value;
            }
        }

        /// <summary>
        /// Код норми втрат вантажів
        /// </summary>
        [ConfigurationProperty("RstType")]
        public int RstType
        {
            get
            {
                int defaultValue = (int)this["RstType"];

                // Chooses the code by PerDate year: 2011 or later gives 13 when IsCurrFirmJur is
                // false and 9 when it is true, 2010 gives 5, and any earlier year gives 0; for
                // example, PerDate 1 May 2010 returns 5.
                if (PerDate.Year >= 2011)
                {
                    if (!ZvitClientInterface.Client.Globals.IsCurrFirmJur)
                    {
                        defaultValue = 13;
                    }
                    else
                    {
                        defaultValue = 9;
                    }
                }
                else if (PerDate.Year >= 2010)
                {
                    defaultValue = 5;
                }
                else
                {
                    defaultValue = 0;
                }

                return defaultValue;
            }
            set
            {
                this["RstType"] = value;
            }
        }

        /// <summary>
        /// Типове юридичне формулювання для повернення продукції
        /// </summary>
        [ConfigurationProperty("ReturnText", DefaultValue = "")]
        public string ReturnText
        {
            get
            {
                // The declared default is an empty string, so an unset attribute returns empty
                // text rather than null.
                return (string)this["ReturnText"];
            }
            set
            {
                this["ReturnText"] = value;
            }
        }

        /// <summary>
        /// Вносити юридичний текст повернення в усю специфікацію
        /// </summary>
        [ConfigurationProperty("SetReturnAll", DefaultValue = true)]
        public bool SetReturnAll
        {
            get
            {
                return (bool)this["SetReturnAll"];
            }
            set
            {
                this["SetReturnAll"] = value;
            }
        }
    }
}
