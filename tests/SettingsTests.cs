/*
 * Tests the settings editor in Form1 and the static settings stores behind it. The setting objects
 * are created only to reach shared static fields through their setters, and Dispose puts every
 * store back to its defaults. The tests check that clicking a preview selects its settings in the
 * grid, that saved settings come back on load, and that reset restores every default after
 * confirmation.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calletro.Valleno.DLL;
using Calletro.Valleno.DLL.AK_AllSetting;
using Calletro.Valleno.DLL.AK_AnswerRichBox;
using Calletro.Valleno.DLL.AK_ExpectedPPryperty;
using Calletro.Valleno.DLL.AK_FullEquationBox;
using Calletro.Valleno.DLL.AK_MainTextBox;
using ValroBex;
using Xunit;

namespace Calletro.Valleno.Tests
{
    public class SettingsTests : IDisposable
    {
        public SettingsTests() { Handshake.Make(); }

        /// <summary>
        /// Each test ends with all static settings at their defaults.
        /// </summary>
        public void Dispose() => ResetDefaults();

        static void ResetDefaults()
        {
            AK_InitializeOperatorPrecedence.ResetToDefault();
            InitializeField.ResetToDefault();
            AnswerRichBox.ResetToDefault();
            MainTextBox.ResetToDefault();
            RichBox_Property.ResetToDefault();
        }

        static void ChangeSettings()
        {
            new Advanced_Property().Operator_Precedence = new[] { new Advanced_Property.OperatorPrecedenceDetails { OperatorMark = new[] { '^' }, HideAssociativity = false } };
            new MainTextBox().BackColor = Color.Coral;
            new AnswerRichBox().AnswerFont = new Font("Tahoma", 21);
            new RichBox_Property().ElementsForeColor_AfterAnalyzing = Color.Green;
        }

        /// <summary>
        /// Show and DoEvents create the handles and process pending messages before any control is
        /// searched or clicked.
        /// </summary>
        static Form1 ShownForm()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static void Click(Form form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();

        [Fact]
        public void ClickingAPreviewShowsItsSettingsInTheGrid()
        {
            (string control, Type settings)[] previews =
            {
                ("label_ExpectedMessage", typeof(ExpectedPPryperty)), ("textBox1", typeof(MainTextBox)), ("textBox2", typeof(FullEquationBox)),
                ("richTextBox1", typeof(RichBox_Property)), ("richTextBox2", typeof(AnswerRichBox)), ("label_OperatorPrecedence", typeof(Advanced_Property)),
            };
            // OnMouseDown is protected, so it is invoked through reflection to raise MouseDown as
            // a real click would.
            MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            using (Form1 form = ShownForm())
            {
                PropertyGrid grid = (PropertyGrid)form.Controls.Find("propertyGrid1", true).Single();
                Control Preview(string name) => form.Controls.Find(name, true).Single();
                foreach (var preview in previews)
                {
                    onMouseDown.Invoke(Preview(preview.control), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    Assert.IsType(preview.settings, grid.SelectedObject);
                    foreach (var other in previews)
                        Assert.Equal(other.control == preview.control ? Color.Fuchsia : Color.White, Preview(other.control).Parent.BackColor);
                }
            }
        }

        [Fact]
        public void SavedSettingsComeBackOnLoad()
        {
            Form1 form = ShownForm();
            ChangeSettings();
            // button1 saves the settings and hides the form.
            Click(form, "button1");
            Assert.False(form.Visible);

            // After the reset the default Honeydew is back, so the Coral seen after loading can
            // only come from the saved settings.
            ResetDefaults();
            Assert.Equal(Color.Honeydew, MainTextBox.mainTextBox_BackColor);
            SaveLoadSetting.LoadAndSetResourceFile();

            Assert.Equal("^", new string(InitializeField.ca_Arithmetic));
            Assert.False(AK_InitializeOperatorPrecedence.operatorPrecedenceDetails.Single().HideAssociativity);
            Assert.Equal(Color.Coral, MainTextBox.mainTextBox_BackColor);
            Assert.Equal(21, AnswerRichBox.answerRichBox_AnswerFont.Size);
            // The green set through ElementsForeColor_AfterAnalyzing is read back from
            // elementsForeColor_AfterClick.
            Assert.Equal(Color.Green, RichBox_Property.elementsForeColor_AfterClick);
        }

        [Fact]
        public void ResetToDefaultPutsEverySettingBack()
        {
            using (Form1 form = ShownForm())
            using (Timer confirm = new Timer { Interval = 100 })
            {
                ChangeSettings();
                // The reset click blocks on a confirmation dialog, and this tick answers it with
                // OK.
                confirm.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Confirmation...").ToArray())
                        open.DialogResult = DialogResult.OK;
                };
                confirm.Start();
                Click(form, "button_ResetToDefault");
            }
            Assert.Equal(".0123456789*/+-()", new string(InitializeField.ca_Important));
            // The default table has two precedence levels.
            Assert.Equal(2, AK_InitializeOperatorPrecedence.operatorPrecedenceDetails.Length);
            Assert.Equal(Color.Honeydew, MainTextBox.mainTextBox_BackColor);
            Assert.Equal(10, AnswerRichBox.answerRichBox_AnswerFont.Size);
            Assert.Equal(Color.Black, RichBox_Property.elementsForeColor_AfterClick);
        }
    }
}
