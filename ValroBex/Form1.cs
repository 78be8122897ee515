/*
 * A settings dialog that shows a sample equation in six preview areas and lets the user restyle
 * each one through a property grid. Hovering over a preview control tints its panel. Clicking it
 * marks that panel and loads the matching settings object into the grid. A one-second timer copies
 * the current static style values back onto the preview controls, so changes made in the grid
 * appear within a tick. PanelDown is shared between the hover and click handlers, and it keeps the
 * clicked panel's highlight while the pointer moves elsewhere.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_ExpectedPPryperty;
using Calletro.Valleno.DLL.AK_MainTextBox;
using Calletro.Valleno.DLL.AK_FullEquationBox;
using Calletro.Valleno.DLL.AK_AnswerRichBox;
using Calletro.Valleno.DLL;
using Calletro.Valleno.DLL.AK_AllSetting;

namespace ValroBex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The answer box shows this text first and answer_Result right after it, so this string's
        /// length is where the answer part starts. Here that length is 9 + 14 = 23.
        /// </summary>
        string answer_Equation = "(2*3)= 6\n(1+(2*3))= 7\n\n";
        /// <summary>
        /// This string is 8 + 13 + 9 = 30 characters long, so the answer part covers indices 23 up
        /// to 53.
        /// </summary>
        string answer_Result = "Answer:\n(1+(2*3))= 7\n\tTotal= 7";
        public Form1()
        {
            InitializeComponent();
            // The panels are null until InitializeComponent has run, so this array must be built
            // after it. The hover and click handlers only change the panels listed here.
            this.Containers = new System.Windows.Forms.Control[] { this.panel_ExpectedMessage, this.panel_TextBox1, this.panel_FullEquationBox, this.panel_EquationWithColorBox, this.panel_AnswerBox, this.panel_OperatorPrecedence };
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterEvent(this.Containers, panel_ExpectedMessage);
        }

        private void textBox1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterEvent(this.Containers, panel_TextBox1);
        }

        private void textBox2_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterEvent(this.Containers, panel_FullEquationBox);
        }

        private void richTextBox1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterEvent(this.Containers, panel_EquationWithColorBox);
        }
        private void richTextBox2_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterEvent(this.Containers, panel_AnswerBox);
        }
        private void label2_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterEvent(this.Containers, panel_OperatorPrecedence);
        }

        /// <summary>
        /// The hovered panel turns Thistle and the others turn White. The panel held in PanelDown
        /// is skipped in both branches, so the Fuchsia mark from a click survives hovering.
        /// </summary>
        private void MouseEnterEvent(System.Windows.Forms.Control[] Containers, Control ActiveControl)
        {
            foreach (Control ctrl in Containers)
                if (ctrl == ActiveControl)
                {
                    if (ctrl != this.PanelDown)
                        ctrl.BackColor = Color.Thistle;
                }
                else
                    if (ctrl != this.PanelDown)
                        ctrl.BackColor = Color.White;
        }
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownEvent(this.Containers, panel_ExpectedMessage);
        }
        private void textBox1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownEvent(this.Containers, panel_TextBox1);
        }
        private void textBox2_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownEvent(this.Containers, panel_FullEquationBox);
        }
        private void richTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownEvent(this.Containers, panel_EquationWithColorBox);
        }
        private void richTextBox2_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownEvent(this.Containers, panel_AnswerBox);
        }
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownEvent(this.Containers, this.panel_OperatorPrecedence);
        }

        /// <summary>
        /// The clicked panel turns Fuchsia and becomes PanelDown, and every other panel, including
        /// the previously clicked one, goes back to White. Each click creates a fresh settings
        /// object for the grid. The one exception is the colored-equation panel, which reuses the
        /// richBox_Property instance created in Form1_Load.
        /// </summary>
        private void MouseDownEvent(System.Windows.Forms.Control[] Containers, Control ActiveControl)
        {
            for (int i = 0; i < Containers.Length; i++)
            {
                if (Containers[i] == ActiveControl)
                {
                    Containers[i].BackColor = Color.Fuchsia;
                    this.PanelDown = Containers[i];
                    if (Containers[i] == panel_ExpectedMessage)
                    {
                        this.propertyGrid1.SelectedObject = new ExpectedPPryperty();
                    }
                    else if (Containers[i] == panel_TextBox1)
                    {
                        this.propertyGrid1.SelectedObject = new MainTextBox();
                    }
                    else if (Containers[i] == panel_FullEquationBox)
                    {
                        this.propertyGrid1.SelectedObject = new FullEquationBox();
                    }
                    else if (Containers[i] == panel_EquationWithColorBox)
                    {
                        this.propertyGrid1.SelectedObject = this.richBox_Property;                        
                    }
                    else if (Containers[i] == panel_AnswerBox)
                    {
                        this.propertyGrid1.SelectedObject = new AnswerRichBox();
                    }
                    else if (Containers[i] == panel_OperatorPrecedence)
                    {
                        this.propertyGrid1.SelectedObject = new Advanced_Property();
                    }
                    else
                    {
                        this.propertyGrid1.SelectedObject = null;
                        MessageBox.Show("This option not enable for mor information contact Sam Sample Programmer www.samplesoft.example");
                    }
                }
                else
                {
                    Containers[i].BackColor = Color.White;
                }
            }
        }
        private RichBox_Property richBox_Property;

        /// <summary>
        /// button1 is both AcceptButton and CancelButton, so Enter, Escape and a click all reach
        /// this handler, save the settings and close the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SaveLoadSetting.sendToResourceFile();
            this.Close();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value differs from the designer default
        /// of true, and that passes the same state back to AddToStartUp.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.checkBox1.Checked = Calletro.Valleno.DLL.ValvoTo.AK_AddToStartUp.IsProgramExistInStartUp();
            this.richTextBox2.Text = "";
            // The box is filled in exactly these two appends so that ResetTheChage's offsets line
            // up with the answer text.
            this.richTextBox2.AppendText(this.answer_Equation);
            this.richTextBox2.AppendText(this.answer_Result);

            this.richBox_Property = new RichBox_Property();
            // This applies the styles once at load, so the preview is styled before the first
            // timer tick.
            ResetTheChage();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The new checked state is passed straight through on every toggle, including the
            // change made during Form1_Load.
            Calletro.Valleno.DLL.ValvoTo.AK_AddToStartUp.AddToStartUp(this.checkBox1.Checked);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ResetTheChage();
        }

        /// <summary>
        /// Copies the static style values onto the preview controls. Any exception stops the
        /// remaining assignments for that run and is ignored, and the next tick tries again.
        /// </summary>
        private void ResetTheChage()
        {
            try
            {
                this.textBox1.BackColor = MainTextBox.mainTextBox_BackColor;
                this.textBox2.ForeColor = FullEquationBox.fullEquationBox_Color;
                this.textBox2.Font = FullEquationBox.fullEquationBox_Font;
                this.textBox2.BackColor = FullEquationBox.fullEquation_BackColor;
                this.label_ExpectedMessage.ForeColor = ExpectedPPryperty.message_ForeColor;
                this.label_ExpectedMessage.Font = ExpectedPPryperty.message_Font;
                this.richTextBox2.ForeColor = AnswerRichBox.answerRichBox_EquationColor;
                this.richTextBox2.Font = AnswerRichBox.answerRichBox_EquationFont;
                
                // Release stays false while the answer text is selected and restyled. If an
                // exception is thrown before the final assignment, the flag remains false until a
                // later tick completes.
                Calletro.Valleno.DLL.AK_HoldRelease_RichBoxFlash.HoldRelease_RichBoxFlash.Release = false; 
                int start = this.answer_Equation.Length;
                int length = this.answer_Result.Length;
                // With the current strings this is Select(23, 30), which applies the answer font
                // and color only to the answer part. Select(0, 0) below then clears the selection.
                this.richTextBox2.Select(start, length);
                this.richTextBox2.SelectionFont = AnswerRichBox.answerRichBox_AnswerFont;
                this.richTextBox2.SelectionColor = AnswerRichBox.answerRichBox_AnswerColor;
                this.richTextBox2.Select(0, 0);
                this.richTextBox2.BackColor = AnswerRichBox.answerRichBox_BackGroundColor;
                Calletro.Valleno.DLL.AK_HoldRelease_RichBoxFlash.HoldRelease_RichBoxFlash.Release = true;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Runs only after the user confirms with OK. Each call restores one group's static
        /// defaults, and the preview picks them up on the next timer tick through ResetTheChage.
        /// </summary>
        private void button_ResetToDefault_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show("Are you sure you want to Reset all the setting to default?", "Confirmation...", MessageBoxButtons.OKCancel))
            {
                InitializeField.ResetToDefault();
                AK_InitializeOperatorPrecedence.ResetToDefault();
                InitializeField.ResetToDefault();
                AnswerRichBox.ResetToDefault();
                ExpectedPPryperty.ResetToDefault();
                FullEquationBox.ResetToDefault();
                MainTextBox.ResetToDefault();
                RichBox_Property.ResetToDefault();                
            }
        }
    }
}
