/*
 * Hosts the control in a form and shows each temperature callback in the console and title bar.
 * Once the form is shown, it opens the device, prints its status and reading, requests a callback
 * and opens the about box.
 */
namespace Example
{
	using AxMC_DISPLib;
	using System;
	using System.Windows.Forms;

	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Form form = new Form();
			AxMC_DISP control = new AxMC_DISP();
			form.Controls.Add(control);
			control.tempResultCallback += (sender, e) =>
			{
				Console.WriteLine("tempResultCallback: " + e.tempResult);
				form.Text = "Temperature: " + e.tempResult;
			};
			form.Shown += (sender, e) =>
			{
				control.open();
				Console.WriteLine("test, api, test2: {0} {1} {2}", control.test(), control.api(), control.test2());
				Console.WriteLine("getTemperature: " + control.getTemperature());
				control.getTemp();
				control.AboutBox();
			};
			Application.Run(form);
		}
	}
}
