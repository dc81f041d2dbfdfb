namespace ElmeDor
{
	internal static class AddressBarFocuser
	{
		private const uint INPUT_KEYBOARD = 1;
		private const uint KEYEVENTF_KEYUP = 0x0002;
		private const ushort VK_MENU = 0x12;
		private const ushort VK_D = 0x44;

		/// <summary>
		/// Taps Alt and, when thenD, taps D after it. The keys go by virtual-key code, so the keyboard
		/// layout does not matter.
		/// </summary>
		public static void QuickTapAlt(bool thenD)
		{
			if (thenD)
				Win32Api.SendInputs(Key(VK_MENU, 0), Key(VK_MENU, KEYEVENTF_KEYUP), Key(VK_D, 0), Key(VK_D, KEYEVENTF_KEYUP));
			else
				Win32Api.SendInputs(Key(VK_MENU, 0), Key(VK_MENU, KEYEVENTF_KEYUP));
		}

		private static Win32Api.INPUT Key(ushort virtualKey, uint flags)
		{
			Win32Api.INPUT input = new Win32Api.INPUT();
			input.Type = INPUT_KEYBOARD;
			input.Data.Keyboard.VirtualKey = virtualKey;
			input.Data.Keyboard.Flags = flags;
			return input;
		}
	}
}
