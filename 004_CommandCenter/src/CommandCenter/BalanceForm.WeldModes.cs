using System;
using System.Windows.Forms;
using GARSAREX;

namespace CommandCenter
{
	public partial class BalanceForm
	{
		/// <summary>
		/// Rebuilds the modes list from the weld modes the machine reported (number, name and
		/// process, the last column being the process description the balance controls decode),
		/// then shows the current mode.
		/// </summary>
		private UInt16 UpdateWeldModeList()
		{
			first1stModesItemClear();
			foreach (WeldProcedureData mode in myMachine.weldModeInfo)
			{
				ListViewItem item = new ListViewItem(mode.modeNumber.ToString());
				item.SubItems.Add(mode.modeName);
				item.SubItems.Add(mode.processName);
				firstModesItemsAdd(item);
			}
			return UpdateWeldMode();
		}

		/// <summary>
		/// Shows the machine's current weld mode as "number (name, process)", the form
		/// decodeCurrentMode reads back, marks its row in the list and returns its number.
		/// </summary>
		private UInt16 UpdateWeldMode()
		{
			UInt16 mode = myMachine.weldMode;
			WeldProcedureData data = myMachine.weldModeInfo.Find((WeldProcedureData d) => d.modeNumber == mode);
			lblCurrentMode.Text = data == null ? mode + " ()" : String.Format("{0} ({1}, {2})", mode, data.modeName, data.processName);
			foreach (ListViewItem item in lstModes.Items)
			{
				item.ImageIndex = item.Text == mode.ToString() ? 0 : -1;
			}
			return mode;
		}
	}
}
