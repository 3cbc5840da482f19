/*
 * Checks what the program shows right after start, and that the shipped language and parameter
 * files hold everything the code asks for. The first test reads the form through the shared
 * ProgramHarness. The second loads the files itself through Clanguage and Customization, with no
 * window involved. The language check compares the file's keys with keys pulled by regex out of
 * the program's source text, so a key that is added to the code but not to the file fails it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IP_Wizard_III;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramHarness program;

        public StartTests(ProgramHarness program)
        {
            this.program = program;
        }

        [Fact]
        public void TheWindowShowsTheShippedTitleTextsPicturesStatusBarAndCard()
        {
            XCoolForm.XCoolForm form = program.Form;
            Assert.Equal("IP Wizard III V3.0" + Customization.vg_sTitleMiddleSpace + "Interface:", program.Ui(() => form.TitleBar.TitleBarCaption.Trim()));
            Assert.Equal("Camera", program.Get<Label>("label_Camera").Text);
            // Each of the six main buttons must have a background picture after start.
            foreach (string button in new[] { "button_Search", "button_View", "button_LAN", "button_Wireless", "button_Batch", "button_Exit" })
            {
                Assert.NotNull(program.Get<Button>(button).BackgroundImage);
            }
            Assert.StartsWith("Total number of IP Cam:", program.Ui(() => form.StatusBar.BarItems[1].BarItemText));
            // The interface box shows the card name and its address, both from the environment the
            // test run sets up.
            Assert.Equal("ipw-card / 192.0.2.1", program.Ui(() => program.Get<ComboBox>("comboBox_interface").Text));
        }

        /// <summary>
        /// The keys the form asks for, read from the program's code: the literal keys, and the
        /// controls (with their suffixes) whose texts and places come from the language file.
        /// </summary>
        private static IEnumerable<string> KeysTheCodeAsksFor()
        {
            // All .cs files under IPWizardIII/src are joined into one string so that the regexes
            // search the whole program at once.
            string code = string.Concat(Directory.GetFiles(Path.Combine(ProgramHarness.Root, "IPWizardIII/src"), "*.cs").Select(File.ReadAllText));
            foreach (Match key in Regex.Matches(code, "m_F_s_GetText\\(\"([^\"]+)\"\\)"))
            {
                yield return key.Groups[1].Value;
            }
            // Group 1 is the control name, which must start with a lowercase letter. Group 2 is an
            // optional quoted suffix. A call such as m_S_SetXLangData(this.label_Camera, "Tip")
            // yields label_CameraTip. A call with no suffix yields the bare name, because an
            // unmatched group's Value is empty.
            foreach (Match control in Regex.Matches(code, "(?:m_S_Set\\w+LangData\\(this\\.|SetMenuButtonLangData\\()([a-z]\\w+)(?:, \"(\\w*)\")?"))
            {
                yield return control.Groups[1].Value + control.Groups[2].Value;
            }
        }

        [Fact]
        public void TheShippedLanguageAndParameterFilesLoadWithEveryKeyTheFormAsksFor()
        {
            Clanguage language = new Clanguage();
            language.m_S_LoadLanguageFile(IO.m_F_n_GetIndexFromLanguageId("En-US"));
            IDictionary<string, TText> texts = (IDictionary<string, TText>)typeof(Clanguage)
                .GetField("vm_cLanguageDictionary", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(language);
            string[] asked = KeysTheCodeAsksFor().Distinct().ToArray();
            // Distinct drops keys that are asked for more than once. The lower bound proves the
            // regexes still find keys: an empty list would pass the next check without testing
            // anything.
            Assert.True(asked.Length > 150);
            Assert.Empty(asked.Where(k => !texts.ContainsKey(k)));
            Assert.Equal("No camera found.", language.m_F_s_GetText("messagebox_No_camera_found").vm_sText);
            Assert.NotNull(language.m_F_c_GetPicture("button_Batch", false));

            // Reading the parameter file fills Customization's static fields, which the checks
            // below then read.
            Assert.True(Customization.m_S_ReadCustomizeParameter(1));
            Assert.Equal("IP Wizard III", Customization.vg_sTitleName);
            Assert.Equal(0, IO.m_F_n_GetIndexFromLanguageId(Customization.vg_sDefaultLanguage));
            Assert.Equal(new[] { "169", "254" }, Customization.vg_sBoujourIp.Split('.'));
            Assert.Equal("255.255.0.0", Customization.vg_sBoujourIpMask);
            Assert.NotNull(Customization.vg_clistViewFont);
            Assert.NotEqual(Customization.vg_sAreaBox_TextBox_TextColor, Customization.vg_sPasswordErrorTextColor);
        }
    }
}
