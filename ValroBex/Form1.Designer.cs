using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ValroBex
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		// Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.RichTextBox richTextBox1;

		private System.Windows.Forms.Control[] Containers;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.Panel panel_ExpectedMessage;
		private System.Windows.Forms.Panel panel_EquationWithColorBox;
		private System.Windows.Forms.Panel panel_FullEquationBox;
		private System.Windows.Forms.Panel panel_TextBox1;
		private System.Windows.Forms.Panel panel_AnswerBox;
		private System.Windows.Forms.Label label_ExpectedMessage;
		private System.Windows.Forms.Label label_OperatorPrecedence;
		private System.Windows.Forms.Panel panel_OperatorPrecedence;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Control PanelDown = null;

		private System.Windows.Forms.Button button_ResetToDefault;
		private System.Windows.Forms.PropertyGrid propertyGrid1;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label_ExpectedMessage = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel_OperatorPrecedence = new System.Windows.Forms.Panel();
			this.label_OperatorPrecedence = new System.Windows.Forms.Label();
			this.panel_ExpectedMessage = new System.Windows.Forms.Panel();
			this.panel_EquationWithColorBox = new System.Windows.Forms.Panel();
			this.panel_FullEquationBox = new System.Windows.Forms.Panel();
			this.panel_TextBox1 = new System.Windows.Forms.Panel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel_AnswerBox = new System.Windows.Forms.Panel();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.button_ResetToDefault = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel_OperatorPrecedence.SuspendLayout();
			this.panel_ExpectedMessage.SuspendLayout();
			this.panel_EquationWithColorBox.SuspendLayout();
			this.panel_FullEquationBox.SuspendLayout();
			this.panel_TextBox1.SuspendLayout();
			this.panel_AnswerBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//textBox2
			//
			this.textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBox2.BackColor = Color.White;
			this.textBox2.BorderStyle = BorderStyle.FixedSingle;
			this.textBox2.Cursor = Cursors.Hand;
			this.textBox2.Font = new Font("Palatino Linotype", 18f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.textBox2.ForeColor = Color.LightSteelBlue;
			this.textBox2.Location = new System.Drawing.Point(8, 8);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.RightToLeft = RightToLeft.No;
			this.textBox2.ScrollBars = ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size(400, 44);
			this.textBox2.TabIndex = 2;
			this.textBox2.Text = "1+2*3";
			this.textBox2.MouseDown += new MouseEventHandler(textBox2_MouseDown);
			this.textBox2.MouseEnter += new System.EventHandler(this.textBox2_MouseEnter);
			//
			//richTextBox1
			//
			this.richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.richTextBox1.BackColor = Color.White;
			this.richTextBox1.BorderStyle = BorderStyle.FixedSingle;
			this.richTextBox1.Cursor = Cursors.Hand;
			this.richTextBox1.Font = new Font("Palatino Linotype", 17.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.ForeColor = SystemColors.ActiveCaptionText;
			this.richTextBox1.Location = new System.Drawing.Point(8, 8);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(400, 64);
			this.richTextBox1.TabIndex = 3;
			this.richTextBox1.Text = "1+(2*3)";
			this.richTextBox1.MouseDown += new MouseEventHandler(richTextBox1_MouseDown);
			this.richTextBox1.MouseEnter += new System.EventHandler(this.richTextBox1_MouseEnter);
			//
			//label_ExpectedMessage
			//
			this.label_ExpectedMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label_ExpectedMessage.BackColor = Color.Black;
			this.label_ExpectedMessage.Cursor = Cursors.Hand;
			this.label_ExpectedMessage.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.label_ExpectedMessage.ForeColor = Color.Yellow;
			this.label_ExpectedMessage.Location = new System.Drawing.Point(8, 8);
			this.label_ExpectedMessage.Name = "label_ExpectedMessage";
			this.label_ExpectedMessage.Size = new System.Drawing.Size(70, 24);
			this.label_ExpectedMessage.TabIndex = 6;
			this.label_ExpectedMessage.Text = "Expect  ')'";
			this.label_ExpectedMessage.TextAlign = ContentAlignment.MiddleCenter;
			this.label_ExpectedMessage.MouseEnter += new System.EventHandler(this.label1_MouseEnter);
			this.label_ExpectedMessage.MouseDown += new MouseEventHandler(label1_MouseDown);
			//
			//panel1
			//
			this.panel1.BackColor = Color.White;
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.panel_OperatorPrecedence);
			this.panel1.Controls.Add(this.panel_ExpectedMessage);
			this.panel1.Controls.Add(this.panel_EquationWithColorBox);
			this.panel1.Controls.Add(this.panel_FullEquationBox);
			this.panel1.Controls.Add(this.panel_TextBox1);
			this.panel1.Controls.Add(this.panel_AnswerBox);
			this.panel1.Location = new System.Drawing.Point(7, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(417, 424);
			this.panel1.TabIndex = 7;
			//
			//panel_OperatorPrecedence
			//
			this.panel_OperatorPrecedence.BackColor = Color.White;
			this.panel_OperatorPrecedence.Controls.Add(this.label_OperatorPrecedence);
			this.panel_OperatorPrecedence.Location = new System.Drawing.Point(8, 340);
			this.panel_OperatorPrecedence.Name = "panel_OperatorPrecedence";
			this.panel_OperatorPrecedence.Size = new System.Drawing.Size(400, 80);
			this.panel_OperatorPrecedence.TabIndex = 11;
			//
			//label_OperatorPrecedence
			//
			this.label_OperatorPrecedence.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label_OperatorPrecedence.BackColor = Color.White;
			this.label_OperatorPrecedence.Font = new Font("Times New Roman", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.label_OperatorPrecedence.ForeColor = Color.DarkRed;
			this.label_OperatorPrecedence.Location = new System.Drawing.Point(8, 8);
			this.label_OperatorPrecedence.Name = "label_OperatorPrecedence";
			this.label_OperatorPrecedence.Size = new System.Drawing.Size(384, 64);
			this.label_OperatorPrecedence.TabIndex = 15;
			this.label_OperatorPrecedence.Text = "Advanced Property:- Set  the 'operator' and 'Operator Precedence' ...";
			this.label_OperatorPrecedence.TextAlign = ContentAlignment.MiddleCenter;
			this.label_OperatorPrecedence.MouseEnter += new System.EventHandler(this.label2_MouseEnter);
			this.label_OperatorPrecedence.MouseDown += new MouseEventHandler(label2_MouseDown);
			//
			//panel_ExpectedMessage
			//
			this.panel_ExpectedMessage.BackColor = Color.White;
			this.panel_ExpectedMessage.Controls.Add(this.label_ExpectedMessage);
			this.panel_ExpectedMessage.Location = new System.Drawing.Point(320, 6);
			this.panel_ExpectedMessage.Name = "panel_ExpectedMessage";
			this.panel_ExpectedMessage.Size = new System.Drawing.Size(87, 42);
			this.panel_ExpectedMessage.TabIndex = 10;
			//
			//panel_EquationWithColorBox
			//
			this.panel_EquationWithColorBox.BackColor = Color.White;
			this.panel_EquationWithColorBox.Controls.Add(this.richTextBox1);
			this.panel_EquationWithColorBox.Location = new System.Drawing.Point(0, 121);
			this.panel_EquationWithColorBox.Name = "panel_EquationWithColorBox";
			this.panel_EquationWithColorBox.Size = new System.Drawing.Size(416, 80);
			this.panel_EquationWithColorBox.TabIndex = 9;
			//
			//panel_FullEquationBox
			//
			this.panel_FullEquationBox.BackColor = Color.White;
			this.panel_FullEquationBox.Controls.Add(this.textBox2);
			this.panel_FullEquationBox.Location = new System.Drawing.Point(0, 59);
			this.panel_FullEquationBox.Name = "panel_FullEquationBox";
			this.panel_FullEquationBox.Size = new System.Drawing.Size(416, 60);
			this.panel_FullEquationBox.TabIndex = 8;
			//
			//panel_TextBox1
			//
			this.panel_TextBox1.BackColor = Color.White;
			this.panel_TextBox1.Controls.Add(this.textBox1);
			this.panel_TextBox1.Location = new System.Drawing.Point(180, 4);
			this.panel_TextBox1.Name = "panel_TextBox1";
			this.panel_TextBox1.Size = new System.Drawing.Size(55, 49);
			this.panel_TextBox1.TabIndex = 7;
			//
			//textBox1
			//
			this.textBox1.BackColor = Color.White;
			this.textBox1.BorderStyle = BorderStyle.FixedSingle;
			this.textBox1.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.textBox1.ForeColor = Color.Blue;
			this.textBox1.Location = new System.Drawing.Point(6, 7);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(42, 35);
			this.textBox1.TabIndex = 12;
			this.textBox1.Text = "1";
			this.textBox1.TextAlign = HorizontalAlignment.Center;
			this.textBox1.MouseDown += new MouseEventHandler(textBox1_MouseDown);
			this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
			//
			//panel_AnswerBox
			//
			this.panel_AnswerBox.BackColor = Color.White;
			this.panel_AnswerBox.Controls.Add(this.richTextBox2);
			this.panel_AnswerBox.Location = new System.Drawing.Point(0, 203);
			this.panel_AnswerBox.Name = "panel_AnswerBox";
			this.panel_AnswerBox.Size = new System.Drawing.Size(416, 130);
			this.panel_AnswerBox.TabIndex = 10;
			//
			//richTextBox2
			//
			this.richTextBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.richTextBox2.BackColor = Color.White;
			this.richTextBox2.BorderStyle = BorderStyle.FixedSingle;
			this.richTextBox2.Cursor = Cursors.Hand;
			this.richTextBox2.Font = new Font("Palatino Linotype", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox2.ForeColor = SystemColors.ActiveCaptionText;
			this.richTextBox2.Location = new System.Drawing.Point(8, 5);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.ReadOnly = true;
			this.richTextBox2.Size = new System.Drawing.Size(400, 118);
			this.richTextBox2.TabIndex = 3;
			this.richTextBox2.Text = "";
			this.richTextBox2.MouseDown += new MouseEventHandler(richTextBox2_MouseDown);
			this.richTextBox2.MouseEnter += new System.EventHandler(this.richTextBox2_MouseEnter);
			//
			//propertyGrid1
			//
			this.propertyGrid1.Anchor = AnchorStyles.Top;
			this.propertyGrid1.BackColor = Color.White;
			this.propertyGrid1.CommandsBackColor = Color.Lavender;
			this.propertyGrid1.CommandsVisibleIfAvailable = true;
			this.propertyGrid1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.propertyGrid1.HelpBackColor = Color.Lavender;
			this.propertyGrid1.HelpForeColor = Color.DarkGreen;
			this.propertyGrid1.LargeButtons = false;
			this.propertyGrid1.LineColor = Color.Thistle;
			this.propertyGrid1.Location = new System.Drawing.Point(8, 16);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(256, 408);
			this.propertyGrid1.TabIndex = 8;
			this.propertyGrid1.Text = "propertyGrid1";
			this.propertyGrid1.ViewBackColor = SystemColors.Info;
			this.propertyGrid1.ViewForeColor = Color.Blue;
			//
			//button1
			//
			this.button1.BackColor = Color.White;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(8, 438);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(55, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(button1_Click);
			//
			//groupBox1
			//
			this.groupBox1.Anchor = AnchorStyles.Top;
			this.groupBox1.Controls.Add(this.propertyGrid1);
			this.groupBox1.Location = new System.Drawing.Point(432, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 432);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			//
			//checkBox1
			//
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = CheckState.Checked;
			this.checkBox1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.checkBox1.ForeColor = Color.Blue;
			this.checkBox1.Location = new System.Drawing.Point(445, 436);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(240, 24);
			this.checkBox1.TabIndex = 11;
			this.checkBox1.Text = "Launch NORNERIO-Calculator on startup";
			this.checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			//
			//timer1
			//
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(timer1_Tick);
			//
			//button_ResetToDefault
			//
			this.button_ResetToDefault.FlatStyle = FlatStyle.Flat;
			this.button_ResetToDefault.Location = new System.Drawing.Point(311, 438);
			this.button_ResetToDefault.Name = "button_ResetToDefault";
			this.button_ResetToDefault.Size = new System.Drawing.Size(112, 23);
			this.button_ResetToDefault.TabIndex = 12;
			this.button_ResetToDefault.Text = "Reset To Default";
			this.button_ResetToDefault.Click += new System.EventHandler(button_ResetToDefault_Click);
			//
			//this
			//
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = Color.White;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(714, 464);
			this.ControlBox = false;
			this.Controls.Add(this.button_ResetToDefault);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "NORNERIO-Calculator Setting";
			this.Load += new System.EventHandler(Form1_Load);
			this.panel1.ResumeLayout(false);
			this.panel_OperatorPrecedence.ResumeLayout(false);
			this.panel_ExpectedMessage.ResumeLayout(false);
			this.panel_EquationWithColorBox.ResumeLayout(false);
			this.panel_FullEquationBox.ResumeLayout(false);
			this.panel_TextBox1.ResumeLayout(false);
			this.panel_AnswerBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

}
