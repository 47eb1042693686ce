/*
 * Starts the program by showing Form1 on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace DrawLogistic
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
