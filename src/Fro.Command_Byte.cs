namespace SF17 {
	using System.Windows.Forms;

	public partial class Fro : Form {
		private int Get_Command_Byte(string comname, string para) {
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
			return 3;
		}
		//-----------------------------------
		private void Dispose_Parameter() {
			for (var I = 0; I < 8; I++) {
				var G = Controls.Find("Para_Label" + I, true);
				if (G.Length != 0)
					G[0].Dispose();
			}
			for (var I = 0; I < 7; I++) {
				var G = Controls.Find("Color_Disp" + I, true);
				if (G.Length != 0)
					G[0].Dispose();
			}
			for (var I = 0; I < 4; I++) {
				var G = Controls.Find("Para_Edit" + I, true);
				if (G.Length != 0)
					G[0].Dispose();
				G = Controls.Find("Para_TrackBar" + I, true);
				if (G.Length != 0)
					G[0].Dispose();
			}
			var A = Controls.Find("Color_Panel", true);
			if (A.Length != 0)
				A[0].Dispose();
			var B = Controls.Find("Color_Combo", true);
			if (B.Length != 0)
				B[0].Dispose();
			for (var I = 0; I < 4; I++) {
				var C = Controls.Find("Para_Picture" + I, true);
				if (C.Length != 0)
					C[0].Dispose();
			}
			for (var I = 0; I < 2; I++) {
				var E = Controls.Find("Para_ClockCombo" + I, true);
				if (E.Length != 0)
					E[0].Dispose();
			}
		}
		private void Dispose_Combo() {
			var A = Controls.Find("OK_Button", true);
			if (A.Length != 0)
				A[0].Dispose();
			var B = Controls.Find("Command_Kind_Combo", true);
			if (B.Length != 0)
				B[0].Dispose();
		}
	}
}
