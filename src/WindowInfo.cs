/*
 * Bundles a window handle with its class name and text into an immutable value that only the
 * constructor sets.
 */
using System;
using System.Windows.Forms;

namespace alleBex
{
	internal readonly struct WindowInfo
	{
		private readonly IntPtr hwnd;

		private readonly string windowClassName;

		private readonly string text;

		public IntPtr Hwnd => hwnd;

		public string WindowClassName => windowClassName;

		public string Text => text;

		/// <summary>
		/// Stores the arguments without checks, so null strings stay null.
		/// </summary>
		public WindowInfo(IntPtr hwnd, string windowClassName, string text)
		{
			this.hwnd = hwnd;
			this.windowClassName = windowClassName;
			this.text = text;
		}
	}
}
