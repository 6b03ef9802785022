/*
 * Returns a fixed integer for each command name, sometimes chosen by the first comma-separated
 * parameter, and removes the parameter-editing and command-selection controls from the form by
 * name. Each removal finds the control by name across all nested containers and disposes it only
 * if present, so it works when some or none of the controls exist.
 */
namespace SF17 {
	using System.Windows.Forms;

	public partial class Fro : Form {
		private int Get_Command_Byte(string comname, string para) {
			// Split on an empty string still gives one empty element, so parts[0] exists, but a
			// null para throws here. Example: "timer" with "1,30" gives parts[0] "1" and returns
			// 3.
			var parts = para.Split(',');
			if (comname == "full_time")
				return 5;
			else if (comname == "full_conti")
				return parts[0] == "0" ? 3 : 2;
			else if (comname == "light_led")
				return parts[0] == "0" ? 4 : 2;
			else if ((comname == "sound") || (comname == "start"))
				return 2;
			else if (comname == "routine")
				return 3;
			else if (comname == "end")
				return 1;
			else if (comname == "timer")
				return parts[0] == "0" || parts[0] == "1" || parts[0] == "2" ? 3 : 4;
			else if (comname == "wait")
				return (parts[0] == "2" || parts[0] == "3") ? 3 : (parts[0] == "5" ? 4 : 2);
			else if (comname == "if")
				return (parts[0] == "2" || parts[0] == "3") ? 4 : 3;
			else if (comname == "loop")
				return parts[0] == "0" ? 3 : 2;
			else if (comname == "display")
				return 7;
			// Any other name, including "", gets 3.
			return 3;
		}
		//-----------------------------------
		private void Dispose_Parameter() {
			for (var I = 0; I < 8; I++) {
				// Only the first match is disposed, so a second control with the same name would
				// stay on the form.
				var Ary_Control = Controls.Find("Para_Label" + I, true);
				if (Ary_Control.Length != 0)
					Ary_Control[0].Dispose();
			}
			for (var I = 0; I < 7; I++) {
				var Ary_Control = Controls.Find("Color_Disp" + I, true);
				if (Ary_Control.Length != 0)
					Ary_Control[0].Dispose();
			}
			// Edit boxes and track bars share the indices 0 to 3, so one loop removes both.
			for (var I = 0; I < 4; I++) {
				var Ary_Control = Controls.Find("Para_Edit" + I, true);
				if (Ary_Control.Length != 0)
					Ary_Control[0].Dispose();
				Ary_Control = Controls.Find("Para_TrackBar" + I, true);
				if (Ary_Control.Length != 0)
					Ary_Control[0].Dispose();
			}
			var Ary_Color_Panel = Controls.Find("Color_Panel", true);
			if (Ary_Color_Panel.Length != 0)
				Ary_Color_Panel[0].Dispose();
			var Ary_Color_Combo = Controls.Find("Color_Combo", true);
			if (Ary_Color_Combo.Length != 0)
				Ary_Color_Combo[0].Dispose();
			for (var I = 0; I < 4; I++) {
				var Ary_Control = Controls.Find("Para_Picture" + I, true);
				if (Ary_Control.Length != 0)
					Ary_Control[0].Dispose();
			}
			for (var I = 0; I < 2; I++) {
				var Ary_Control = Controls.Find("Para_ClockCombo" + I, true);
				if (Ary_Control.Length != 0)
					Ary_Control[0].Dispose();
			}
		}
		/// <summary>
		/// Removes only the OK button and the command-kind combo, and leaves the parameter controls
		/// in place.
		/// </summary>
		private void Dispose_Combo() {
			var Ary_OK_Button = Controls.Find("OK_Button", true);
			if (Ary_OK_Button.Length != 0)
				Ary_OK_Button[0].Dispose();
			var Ary_Kind_Combo = Controls.Find("Command_Kind_Combo", true);
			if (Ary_Kind_Combo.Length != 0)
				Ary_Kind_Combo[0].Dispose();
		}
	}
}
