using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvreTix.WebChat.Controls
{
	/// <summary>
	/// The phone to call the user back at when no operator is in the chat; the number is taken in full international
	/// form, digits only (12 digits, e.g. 380XXXXXXXXX).
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class UCFeedBackPhone : UserControl
	{
		private readonly Label _Label = new Label { Text = "Телефон: +", AutoSize = true, Dock = DockStyle.Left };

		public UCFeedBackPhone()
		{
			Field = new TextBox { Dock = DockStyle.Fill, MaxLength = 12, Text = "380" };
			Field.KeyPress += (s, e) => e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar));
			Controls.Add(Field);
			Controls.Add(_Label);
		}

		/// <summary>The box the number is typed in.</summary>
		public TextBox Field { get; }

		/// <summary>The number typed, digits only.</summary>
		public string Phone => new string(Field.Text.Where(char.IsDigit).ToArray());

		public bool IsValid => Phone.Length == 12;

		/// <summary>Shows the box red for a moment: the number is not valid.</summary>
		public void AnimateError()
		{
			Color back = Field.BackColor;
			Field.BackColor = Color.MistyRose;
			var timer = new Timer { Interval = 700 };
			timer.Tick += (s, e) =>
			{
				timer.Stop();
				timer.Dispose();
				Field.BackColor = back;
			};
			timer.Start();
		}
	}
}
