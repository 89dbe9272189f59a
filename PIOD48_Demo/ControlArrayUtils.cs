using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace controlArray
{
	/// <summary>
	/// Gathers the controls named as an array, such as rbo1, rbo2 and rbo3, into one list.
	/// </summary>
	public class ControlArrayUtils
	{
		/// <summary>
		/// Returns the controls on the container whose names are the prefix, a number and the
		/// suffix, each at the index of its number; indexes no control has hold null.
		/// </summary>
		public static ArrayList getControlArray(Control container, string prefix, string suffix)
		{
			ArrayList controls = new ArrayList();
			foreach (Control control in container.Controls)
			{
				string name = control.Name;
				int index;
				if (name.Length > prefix.Length + suffix.Length && name.StartsWith(prefix) && name.EndsWith(suffix)
					&& int.TryParse(name.Substring(prefix.Length, name.Length - prefix.Length - suffix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out index))
				{
					while (controls.Count <= index)
					{
						controls.Add(null);
					}
					controls[index] = control;
				}
			}
			return controls;
		}
	}
}
