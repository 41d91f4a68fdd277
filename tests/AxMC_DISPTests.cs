/*
 * Tests AxMC_DISP through a shown form. xUnit builds a new instance for each fact, so every test
 * starts with the thermometer variable at 36.6 and a fresh control whose status is 0 until open is
 * called.
 */
namespace AxMC_DISPLib
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	public class AxMC_DISPTests
	{
		private Form form = new Form();

		private AxMC_DISP control = new AxMC_DISP();

		public AxMC_DISPTests()
		{
			Environment.SetEnvironmentVariable("MC_DISP_TEMPERATURE", "36.6");
			this.form.Controls.Add(this.control);
			this.form.Show();
		}

		[Fact]
		public void AboutBoxOpensTheAboutForm()
		{
			this.control.AboutBox();
			Form about = Application.OpenForms.Cast<Form>().Single(f => f.Text == "About MC_DISP");
			about.Close();
		}

		[Fact]
		public void OpenMakesTheDeviceAnswer()
		{
			Assert.Equal(0, this.control.test());
			this.control.open();
			Assert.Equal(new[] { 1, 1, 1 }, new[] { this.control.test(), this.control.api(), this.control.test2() });
		}

		[Fact]
		public void GetTemperatureReadsTheThermometer()
		{
			Assert.Equal(36.6f, this.control.getTemperature());
		}

		[Fact]
		public void GetTempRaisesTempResultCallbackUntilTheWindowGoes()
		{
			object sender = null;
			float reading = 0;
			this.control.tempResultCallback += (s, e) =>
			{
				sender = s;
				reading += e.tempResult;
			};
			this.control.getTemp();
			// Closing the form destroys the control's handle. The test expects the second getTemp
			// to reach no handler, so the reading stays 36.6 rather than 73.2.
			this.form.Close();
			this.control.getTemp();
			Assert.Same(this.control, sender);
			Assert.Equal(36.6f, reading);
		}

		[Fact]
		public void CallBeforeTheControlIsCreatedThrows()
		{
			// This control is never added to a form and so has no handle, and the call is expected
			// to throw.
			AxHost.InvalidActiveXStateException error = Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxMC_DISP().getTemperature());
			Assert.Contains("getTemperature", error.Message);
		}
	}
}
