/*
 * Builds menu entries from a fixed table of captions, each with an integer key, a caption, an
 * optional image and a change flag. A MenuList holds either all entries or only those whose keys
 * appear in a given list. Callers set and read each entry's change flag by key, and IsChangeItem
 * reports whether any flag is set.
 */
namespace PayGUI.PayLicSchet
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Only IsChange can be altered after construction, through its setter or through SetChange,
    /// which both do the same thing.
    /// </summary>
    public class MenuItem
    {
        private int key;
        private string name;
        private System.Drawing.Image image;
        private bool isChange;

        public int Key
        {
            get
            {
                return this.key;
            }
            private set
            {
                this.key = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            private set
            {
                this.name = value;
            }
        }

        public System.Drawing.Image Image
        {
            get
            {
                return this.image;
            }
            private set
            {
                this.image = value;
            }
        }

        public bool IsChange
        {
            get
            {
                return this.isChange;
            }
            set
            {
                this.isChange = value;
            }
        }

        public MenuItem(int pkey, string pname, System.Drawing.Image pimage, bool pchange)
        {
            this.key = pkey;
            this.name = pname;
            this.image = pimage;
            this.isChange = pchange;
        }

        public MenuItem(int pkey, string pname, bool pchange)
        {
            this.key = pkey;
            this.name = pname;
            this.image = null;
            this.isChange = pchange;
        }

        public void SetChange(bool pchange)
        {
            this.isChange = pchange;
        }
    }

    public class MenuList
    {
        private List<MenuItem> menuList;
        /// <summary>
        /// Each row holds key text and a caption, but only the caption column is read; the key
        /// comes from the row index.
        /// </summary>
        private string[,] menu = new string[,] { { "0", "Загальні дані" }, { "1", "Додаткові дані" }, { "2", "Стаж" }, { "3", "Розрахункові листи" }, { "4", "Нарахування" }, { "5", "Утримання" }, { "6", "Фонди" }, { "7", "Пільги" }, { "8", "Індексація" }, { "9", "Посвідчення особи" }, { "10", "Адреси" }, { "11", "Фотографія" }, { "12", "Відпустки" } };

        public List<MenuItem> _MenuList
        {
            get
            {
                return this.menuList;
            }
            private set
            {
                this.menuList = value;
            }
        }

        /// <summary>
        /// Length counts both columns, so Length / 2 is the row count (13); each entry's key is its
        /// row index, its image is null and its flag starts false.
        /// </summary>
        public MenuList()
        {
            this.menuList = new List<MenuItem>();
            Image image = null;
            for (int i = 0; i < (this.menu.Length / 2); i++)
            {
                this.menuList.Add(new MenuItem(i, this.menu[i, 1], image, false));
            }
        }

        /// <summary>
        /// Keeps rows whose index appears in ListView, in table order whatever the list's order;
        /// duplicate or unknown keys add nothing.
        /// </summary>
        public MenuList(List<int> ListView)
        {
            this.menuList = new List<MenuItem>();
            Image image = null;
            for (int i = 0; i < (this.menu.Length / 2); i++)
            {
                if (ListView.Contains(i))
                {
                    this.menuList.Add(new MenuItem(i, this.menu[i, 1], image, false));
                }
            }
        }

        /// <summary>
        /// An unknown key is ignored.
        /// </summary>
        public void ChangeItem(int key, bool val)
        {
            MenuItem item = this.GetItem(key);
            if (item == null)
            {
                return;
            }
            item.SetChange(val);
        }

        /// <summary>
        /// An unknown key reads as unchanged.
        /// </summary>
        public bool GetChange(int key)
        {
            MenuItem item = this.GetItem(key);
            if (item == null)
            {
                return false;
            }
            return item.IsChange;
        }

        /// <summary>
        /// Linear search that returns the first entry with the key, or null if there is none.
        /// </summary>
        public MenuItem GetItem(int key)
        {
            foreach (MenuItem item in this.menuList)
            {
                if (item.Key == key)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// True as soon as one entry is flagged; an empty list gives false.
        /// </summary>
        public bool IsChangeItem()
        {
            foreach (MenuItem item in this.menuList)
            {
                if (item.IsChange)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
