// Stand-in for the MC_DISP ActiveX control (MC_DISP.ocx) and its thermometer, read from MC_DISP_TEMPERATURE.
namespace MC_DISPLib
{
	using System;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public interface _DMC_DISP
	{
		void AboutBox();
		void open();
		int test();
		int api();
		int test2();
		float getTemperature();
		void getTemp();
	}

	public interface _DMC_DISPEvents
	{
		void tempResultCallback(float tempResult);
	}

	[Guid("6f427b7d-c5bd-432c-b6cf-ab26df0e70e8")]
	public class MC_DISP : _DMC_DISP
	{
		private int status;

		public event Action<float> tempResultCallback;

		public void AboutBox()
		{
			new Form { Text = "About MC_DISP" }.Show();
		}

		public void open()
		{
			this.status = 1;
		}

		public int test()
		{
			return this.status;
		}

		public int api()
		{
			return this.status;
		}

		public int test2()
		{
			return this.status;
		}

		public float getTemperature()
		{
			return float.Parse(Environment.GetEnvironmentVariable("MC_DISP_TEMPERATURE"), CultureInfo.InvariantCulture);
		}

		public void getTemp()
		{
			if (this.tempResultCallback != null)
			{
				this.tempResultCallback(this.getTemperature());
			}
		}
	}
}
