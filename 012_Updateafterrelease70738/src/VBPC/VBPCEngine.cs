using System.Collections.Generic;
using System.Drawing;
using Telveria.Protocol.VBPC.Network;
using Telveria.XMLExtensions;

namespace Telveria.Protocol.VBPC
{
	/// <summary>
	/// The vbX keypad as the screen viewer drives it: key presses, the screen, and where each key sits on
	/// the picture of the unit
	/// </summary>
	public static class VBPCEngine
	{
		/// <summary>the console (keypad controller) of a control board revision</summary>
		public struct ControlRefMcu
		{
			/// <summary>height, on the unit's picture, down to which the console's lights show</summary>
			public int Console_Status;

			public ControlRefMcu(int consoleStatus)
			{
				Console_Status = consoleStatus;
			}
		}

		/// <summary>the consoles by the Control_REF_MCU revision a unit reports</summary>
		public static readonly ControlRefMcu[] CONTROL_REF_MCU = new ControlRefMcu[]
		{
			new ControlRefMcu(480), new ControlRefMcu(430), new ControlRefMcu(365), new ControlRefMcu(300)
		};

		/// <summary>the keys on the picture of the unit: x from its left, y from its middle (as vbXControler looks a click up)</summary>
		public static readonly KeyValuePair<vb_Button_ID, Rectangle>[] KEYS = new KeyValuePair<vb_Button_ID, Rectangle>[]
		{
			Key(vb_Button_ID.VB_BUTTON_FILE_PAGE_UP, 139, -152),
			Key(vb_Button_ID.VB_BUTTON_FILE_PAGE_DOWN, 125, -85),
			Key(vb_Button_ID.VB_BUTTON_FILE_SCANUP, 113, -20),
			Key(vb_Button_ID.VB_BUTTON_FILE_SCANDOWN, 111, 46),
			Key(vb_Button_ID.VB_BUTTON_F1, 210, -84),
			Key(vb_Button_ID.VB_BUTTON_F2, 209, -18),
			Key(vb_Button_ID.VB_BUTTON_CURRENT_FOL_UP, 209, 47),
			Key(vb_Button_ID.VB_BUTTON_CURRENT_FOL_DOWN, 205, 115),
			Key(vb_Button_ID.VB_BUTTON_FILE_SHEETFEED, 199, 179),
			Key(vb_Button_ID.VB_BUTTON_CONSOLE, 30, -84),
			Key(vb_Button_ID.VB_BUTTON_BREAK, 30, -17),
			Key(vb_Button_ID.VB_BUTTON_MAIN_MENU, 30, 47),
			Key(vb_Button_ID.VB_BUTTON_SETUP, 34, 112),
			Key(vb_Button_ID.VB_BUTTON_FAX_START, 42, 178)
		};

		static KeyValuePair<vb_Button_ID, Rectangle> Key(vb_Button_ID button, int x, int y)
		{
			return new KeyValuePair<vb_Button_ID, Rectangle>(button, new Rectangle(x, y, 53, 53));
		}

		/// <summary>presses a key of the unit</summary>
		public static bool PressButton(VBPCIF connection, vb_Button_ID button)
		{
			if (connection == null || button == vb_Button_ID.VB_BUTTON_NONE) return false;
			return connection.KeyPress(button);
		}

		/// <summary>reads the unit's screen (the connection tells its GetCurrentScreenResponse handlers)</summary>
		public static VBPCCurrentScreenResponse GetCurrentScreen(VBPCIF connection)
		{
			return connection.GetCurrentScreen();
		}

		/// <summary>the key at a point of the unit's picture, y from its middle (VB_BUTTON_NONE if none is there)</summary>
		public static vb_Button_ID GetButtonPress(VBPCIF connection, int x, int y)
		{
			foreach (KeyValuePair<vb_Button_ID, Rectangle> key in KEYS)
				if (key.Value.Contains(x, y)) return key.Key;
			return vb_Button_ID.VB_BUTTON_NONE;
		}

		/// <summary>the page the unit's screen shows (its Page_Identifier, -1 if not known)</summary>
		public static int GetPageIdentifier(VBPCIF connection)
		{
			Telveria.Common.INI.MyXmlNode[] page = VBXML.GetAddress(connection.CurrentScreenXml, "Page_Identifier");
			return page.Length == 1 ? page[0].IntValue : -1;
		}
	}
}
