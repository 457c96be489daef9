using System;
using System.Drawing;
using System.Windows.Forms;

namespace Config_Utility.Support
{
	/// <summary>
	/// Places the controls of the pages written without a designer file the way the designer
	/// places them on IISSettingsPage: a bold group box at the top, caption/value label rows
	/// 45 pixels apart, and a row of buttons under them.
	/// </summary>
	public static class PageLayout
	{
		private static readonly Font Regular = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

		public static void Group(GroupBox group, string name, int height)
		{
			group.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			group.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			group.Location = new Point(3, 3);
			group.Name = name;
			group.Size = new Size(700, height);
			group.TabStop = false;
			group.Text = name;
		}

		public static void Row(GroupBox group, Label caption, string captionName, Control value, string valueName, int row)
		{
			caption.AutoSize = true;
			caption.Location = new Point(6, 25 + row * 30);
			caption.Name = captionName;
			caption.Text = captionName;
			value.Font = Regular;
			value.Location = new Point(220, 25 + row * 30);
			value.Name = valueName;
			value.Text = valueName;
			if (value is Label)
			{
				((Label)value).AutoSize = true;
			}
			else
			{
				value.Size = new Size(250, 20);
			}
			group.Controls.Add(caption);
			group.Controls.Add(value);
		}

		public static void Button(GroupBox group, Button button, string name, int column, EventHandler click)
		{
			button.Font = Regular;
			button.Location = new Point(9 + column * 170, group.Height - 36);
			button.Name = name;
			button.Size = new Size(160, 23);
			button.Text = name;
			button.UseVisualStyleBackColor = true;
			button.Click += click;
			group.Controls.Add(button);
		}
	}
}
