using System;
using System.Globalization;
using System.Windows.Forms;

namespace AutoManager_WM.Controls
{
	/// <summary>
	/// A text box for numbers: it takes digits, the decimal separator and a minus sign, and spaces
	/// only when AllowSpace is set. DecimalValue is 0 for an empty or unreadable text.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		private bool allowSpace = false;

		public bool AllowSpace
		{
			get { return allowSpace; }
			set { allowSpace = value; }
		}

		public decimal DecimalValue
		{
			get
			{
				decimal value;
				if (decimal.TryParse(Text.Replace(" ", ""), NumberStyles.Number, CultureInfo.CurrentCulture, out value))
					return value;
				return 0;
			}
			set { Text = value.ToString(CultureInfo.CurrentCulture); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '-'
				&& separator.IndexOf(e.KeyChar) < 0 && !(allowSpace && e.KeyChar == ' '))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}
	}
}
