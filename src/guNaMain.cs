/*
 * The entry point turns on visual styles, then runs the Windows Forms message loop on a new
 * MainController.
 */
using System;
using System.Windows.Forms;

using guNa.Middle_Layer;

namespace guNa
{
	public class guNaMain
	{
		public guNaMain()
		{
		}
		
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run( new MainController() );
		}
	}
}
