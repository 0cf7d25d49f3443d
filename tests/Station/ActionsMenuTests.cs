/*
 * Checks that every <key>_Execute(ToolBase) handler declared on a Control in the output folder's
 * assemblies has a TOOL with that KEY in the menu file or is named in the README's section of
 * handlers without a tool. Keys from both sources go into one list, then each DLL and EXE
 * referencing the toolbar library is searched by reflection. The failure message lists each
 * unmatched handler with its declaring type.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests.Station
{
    /// <summary>
    /// Дії offers a view's handler <key>_Execute(ToolBase) only through the tool of that key in the menu file.
    /// </summary>
    public class ActionsMenuTests
    {
        /// <summary>Every handler of a built view has its tool in config/MAINMENU.XML, or stands in the README's list of those left
        /// without one.</summary>
        [Fact]
        public void EveryViewsHandlerHasItsToolOrIsListed()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            var menu = new XmlDocument();
            menu.Load(Path.Combine(bin, "config", "MAINMENU.XML"));
            // The XPath collects the KEY attribute of every TOOL element at any depth.
            var keys = menu.SelectNodes("//TOOL/@KEY").Cast<XmlAttribute>().Select(a => a.Value).ToList();
            // The README is looked for one folder above the output folder.
            string readme = File.ReadAllText(Path.Combine(bin, "..", "README.md"));
            // If the heading is missing IndexOf returns -1 and Substring throws, failing the test;
            // the next line cuts the section at the following level-two heading the same way.
            string left = readme.Substring(readme.IndexOf("## Дії's handlers without a tool"));
            left = left.Substring(0, left.IndexOf("\n## "));
            // Only indented list items holding one back-quoted word count, e.g. "  - `print`" adds
            // print.
            keys.AddRange(Regex.Matches(left, @"^\s+- `(\w+)`", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value));

            // The test assembly is skipped, non-.NET files load as null and are dropped, and
            // DeclaredOnly keeps an inherited handler from being reported once per subclass.
            var missing = Directory.GetFiles(bin, "*.dll").Concat(Directory.GetFiles(bin, "*.exe"))
                .Where(f => Path.GetFileNameWithoutExtension(f) != "Tests")
                .Select(f => { try { return Assembly.LoadFrom(f); } catch (BadImageFormatException) { return null; } })
                .Where(a => a != null && a.GetReferencedAssemblies().Any(r => r.Name == typeof(ToolBase).Assembly.GetName().Name))
                .SelectMany(a => a.GetTypes())
                .Where(t => typeof(Control).IsAssignableFrom(t))
                .SelectMany(t => t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(m => m.Name.EndsWith("_Execute") && m.GetParameters().Length == 1 && typeof(ToolBase).IsAssignableFrom(m.GetParameters()[0].ParameterType))
                .Select(m => m.Name.Substring(0, m.Name.Length - "_Execute".Length) + " (" + m.DeclaringType.Name + ")")
                .Where(k => !keys.Contains(k.Split(' ')[0]))
                .Distinct().OrderBy(k => k).ToList();
            Assert.True(missing.Count == 0, string.Join(Environment.NewLine, missing));
        }
    }
}
