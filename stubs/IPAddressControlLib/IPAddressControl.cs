// Stand-in for the outside IPv4 entry control, which no package registry serves: four octet
// fields in a row with dots between them, with only the members the program uses. Text reads
// "a.b.c.d", "..." when all fields are blank, and setting Text fills the fields.
namespace IPAddressControlLib
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class IPAddressControl : UserControl
	{
		private readonly TextBox[] fields = new TextBox[4];
		private readonly Label[] dots = new Label[3];
		private bool autoHeight = true;

		public IPAddressControl()
		{
			for (int i = 0; i < fields.Length; i++)
			{
				TextBox field = new TextBox();
				field.BorderStyle = System.Windows.Forms.BorderStyle.None;
				field.MaxLength = 3;
				field.TextAlign = HorizontalAlignment.Center;
				field.TextChanged += Field_TextChanged;
				field.KeyPress += Field_KeyPress;
				fields[i] = field;
				Controls.Add(field);
				if (i < dots.Length)
				{
					Label dot = new Label();
					dot.Text = ".";
					dot.TextAlign = ContentAlignment.MiddleCenter;
					dots[i] = dot;
					Controls.Add(dot);
				}
			}
			BackColor = SystemColors.Window;
			LayoutFields();
		}

		public bool AllowInternalTab
		{
			get { return fields[0].TabStop; }
			set
			{
				foreach (TextBox field in fields)
				{
					field.TabStop = value;
				}
			}
		}

		public bool AutoHeight
		{
			get { return autoHeight; }
			set
			{
				autoHeight = value;
				LayoutFields();
			}
		}

		public bool ReadOnly
		{
			get { return fields[0].ReadOnly; }
			set
			{
				foreach (TextBox field in fields)
				{
					field.ReadOnly = value;
				}
			}
		}

		public override string Text
		{
			get
			{
				return fields[0].Text + "." + fields[1].Text + "." + fields[2].Text + "." + fields[3].Text;
			}
			set
			{
				string[] parts = (value ?? "").Split('.');
				for (int i = 0; i < fields.Length; i++)
				{
					fields[i].Text = i < parts.Length ? parts[i].Trim() : "";
				}
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			LayoutFields();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			LayoutFields();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			foreach (Control control in Controls)
			{
				control.BackColor = BackColor;
			}
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			foreach (Control control in Controls)
			{
				control.ForeColor = ForeColor;
			}
		}

		private void LayoutFields()
		{
			if (fields[3] == null)
			{
				return;
			}
			if (autoHeight)
			{
				int height = Font.Height + 6;
				if (Height != height)
				{
					Height = height;
				}
			}
			int dotWidth = Math.Max(4, TextRenderer.MeasureText(".", Font).Width - 4);
			int fieldWidth = Math.Max(8, (ClientSize.Width - 3 * dotWidth) / 4);
			int top = Math.Max(0, (ClientSize.Height - fields[0].Height) / 2);
			int x = 0;
			for (int i = 0; i < fields.Length; i++)
			{
				fields[i].SetBounds(x, top, fieldWidth, fields[i].Height);
				x += fieldWidth;
				if (i < dots.Length)
				{
					dots[i].SetBounds(x, 0, dotWidth, ClientSize.Height);
					x += dotWidth;
				}
			}
		}

		private void Field_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox field = (TextBox)sender;
			int index = Array.IndexOf(fields, field);
			if (e.KeyChar == '.')
			{
				e.Handled = true;
				if (index < fields.Length - 1 && field.Text.Length > 0)
				{
					fields[index + 1].Focus();
					fields[index + 1].SelectAll();
				}
			}
			else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void Field_TextChanged(object sender, EventArgs e)
		{
			OnTextChanged(e);
		}
	}
}
