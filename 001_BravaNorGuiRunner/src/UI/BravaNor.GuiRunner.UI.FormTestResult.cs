/*
 * Shows a test runner's case result as text in a window-filling text box titled with the case
 * name, and closes on Escape; the caller sets TestRunner before the form loads, because the text
 * is read only once, on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravaNor.Framework.TestEngine;
using System.Resources;

namespace BravaNor.GuiRunner.UI
{
	internal class FormTestResult : Form
	{

		private IContainer components;

		private RichTextBox richTextBox1;

		public TestRunnerBase TestRunner { get; set; }

		public FormTestResult()
		{
			InitializeComponent();
		}

		private void FormTestResult_Load(object sender, EventArgs e)
		{
			// With no runner or no result, the form keeps its design-time title and placeholder
			// text.
			if (TestRunner == null)
			{
				return;
			}

			if (TestRunner.CaseExecuteResult == null)
			{
				return;
			}

			Text = "Result of " + TestRunner.CaseName;
			richTextBox1.Text = TestRunner.CaseExecuteResult.ToString();
		}

		private void FormTestResult_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 27 is the Escape key code; KeyPreview lets the form see the key before the text box
			// does.
			if (e.KeyChar == (char)27)
			{
				e.Handled = true;
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			var resources = new BravaNor.GuiRunner.Properties.FormResources(typeof(FormTestResult));
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			//
			// richTextBox1
			//
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Location = new System.Drawing.Point(0, 0);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.richTextBox1.Size = new System.Drawing.Size(792, 566);
			this.richTextBox1.TabIndex = 33;
			this.richTextBox1.Text = "<!--Object Defination Xml-->";
			this.richTextBox1.WordWrap = false;
			//
			// FormTestResult
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.richTextBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormTestResult";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormTestResult";
			this.Load += new System.EventHandler(this.FormTestResult_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTestResult_KeyPress);
			this.ResumeLayout(false);
		}
	}
}
