// Part of the stand-in for the outside skinned-form library: reads a theme's colours from an XML
// skin file into the form it themes. Layout of the file:
// <Theme><TitleBar Caption="#RRGGBB" Mix="c1,c2,c3,c4,c5"/><Border Color=".."/>
// <StatusBar Text=".." Mix="c1,c2,c3,c4,c5"/><Form Back=".."/></Theme>
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace XCoolForm
{
    public class XmlThemeLoader
    {
        public XCoolForm ThemeForm { get; set; }

        public void ApplyTheme(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlElement titleBar = (XmlElement)document.SelectSingleNode("/Theme/TitleBar");
            XmlElement border = (XmlElement)document.SelectSingleNode("/Theme/Border");
            XmlElement statusBar = (XmlElement)document.SelectSingleNode("/Theme/StatusBar");
            XmlElement form = (XmlElement)document.SelectSingleNode("/Theme/Form");
            ThemeForm.TitleBar.TitleBarCaptionColor = ColorTranslator.FromHtml(titleBar.GetAttribute("Caption"));
            ThemeForm.TitleBar.TitleBarMixColors = ReadMix(titleBar);
            ThemeForm.Border.BorderColor = ColorTranslator.FromHtml(border.GetAttribute("Color"));
            ThemeForm.StatusBar.BarTextColor = ColorTranslator.FromHtml(statusBar.GetAttribute("Text"));
            ThemeForm.StatusBar.BarMixColors = ReadMix(statusBar);
            ThemeForm.BackColor = ColorTranslator.FromHtml(form.GetAttribute("Back"));
            ThemeForm.Invalidate();
        }

        private static List<Color> ReadMix(XmlElement element)
        {
            List<Color> colors = new List<Color>();
            foreach (string color in element.GetAttribute("Mix").Split(','))
            {
                colors.Add(ColorTranslator.FromHtml(color.Trim()));
            }
            return colors;
        }
    }
}
