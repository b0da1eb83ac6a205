using System;
using System.Windows;
using System.Windows.Controls;

namespace AutoFlow.MicroScale
{
    /// <summary>
    /// The main window's menu: one item per menu code that BaseWindow handles, named by its code so
    /// that UserAuthority's GetMenu finds it.
    /// </summary>
    public static class StationMenu
    {
        public static readonly string[] Codes =
        {
            "M003", "M004", "M005", "M007", "M008", "M010", "M011", "M013", "M014", "M015", "M016", "M017", "M018", "M019",
            "M020", "M022", "M024", "M025", "M026", "M027", "M028", "M029", "M030", "M031", "M032", "M034", "M035", "M038",
            "M039", "M040", "M041", "M042", "M043", "M044", "M045", "M046", "M047", "M050", "M051", "M052", "M053", "M054",
            "M055", "M056", "M058", "M060", "M061", "M062", "M063", "M064", "M065", "M066", "M067", "M068", "M069", "M070",
            "M071",
        };

        /// <summary>
        /// Fills the window's menu; a click hands the item's code to onClick.
        /// </summary>
        public static void Fill(Window window, Menu menu, Action<string> onClick)
        {
            MenuItem top = new MenuItem { Header = "_Menu" };
            foreach (string code in Codes)
            {
                MenuItem item = new MenuItem { Name = code, Header = code };
                item.Click += (s, e) => onClick(code);
                window.RegisterName(code, item);
                top.Items.Add(item);
            }
            menu.Items.Add(top);
        }
    }
}
