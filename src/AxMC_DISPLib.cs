/*
 * Hosts a COM ActiveX control, identified by its class id, in Windows Forms through AxHost.
 * AttachInterfaces casts the underlying object to _DMC_DISP and stores it in ocx, and each public
 * method forwards to ocx or throws InvalidActiveXStateException while it is null. CreateSink uses
 * ocx, so it relies on AttachInterfaces having run first. When the control calls
 * tempResultCallback, the multicaster wraps the float in an event object and the host raises its
 * own tempResultCallback event.
 */
namespace AxMC_DISPLib
{
	using MC_DISPLib;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// DefaultEvent makes tempResultCallback the event the designer wires by default; the Clsid
	/// must match the id passed to the base constructor.
	/// </summary>
	[DefaultEvent("tempResultCallback"), AxHost.Clsid("{6f427b7d-c5bd-432c-b6cf-ab26df0e70e8}"), DesignTimeVisible(true)]
	public class AxMC_DISP : AxHost
	{
		private AxMC_DISPEventMulticaster eventMulticaster;

		private _DMC_DISP ocx;

		private ConnectionPointCookie cookie;

		public AxMC_DISP() : base("6f427b7d-c5bd-432c-b6cf-ab26df0e70e8")
		{
			base.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
		}

		public event _DMC_DISPEvents_tempResultCallbackEventHandler tempResultCallback;

		public virtual void AboutBox()
		{
			// The same null guard is used in every forwarding method below.
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else
			{
				this.ocx.AboutBox();
			}
		}

		public virtual void open()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("open", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else
			{
				this.ocx.open();
			}
		}

		public virtual int test()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("test", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else
			{
				return this.ocx.test();
			}
		}

		public virtual int api()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("api", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else
			{
				return this.ocx.api();
			}
		}

		public virtual int test2()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("test2", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else
			{
				return this.ocx.test2();
			}
		}

		public virtual float getTemperature()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("getTemperature", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else
			{
				return this.ocx.getTemperature();
			}
		}

		public virtual void getTemp()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("getTemp", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			else
			{
				this.ocx.getTemp();
			}
		}

		protected override void CreateSink()
		{
			try
			{
				this.eventMulticaster = new AxMC_DISPEventMulticaster(this);
				// The cookie is kept so that DetachSink can break this connection later; if setup
				// fails here, the exception is ignored and the event is never raised.
				this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DMC_DISPEvents));
			}
			catch (Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// If CreateSink failed, cookie is null and the resulting exception is caught here.
				this.cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				// If the cast fails, ocx stays null and the forwarding methods throw.
				this.ocx = (_DMC_DISP)base.GetOcx();
			}
			catch (Exception)
			{
			}
		}

		internal void RaiseOntempResultCallback(object sender, _DMC_DISPEvents_tempResultCallbackEvent e)
		{
			// A callback that arrives with no subscribers is dropped.
			if (this.tempResultCallback != null)
			{
				this.tempResultCallback(sender, e);
			}
		}
	}

	public class _DMC_DISPEvents_tempResultCallbackEvent
	{
		public float tempResult;

		public _DMC_DISPEvents_tempResultCallbackEvent(float tempResult)
		{
			this.tempResult = tempResult;
		}
	}

	[ClassInterface(ClassInterfaceType.None)]
	public class AxMC_DISPEventMulticaster : _DMC_DISPEvents
	{
		private AxMC_DISP parent;

		public AxMC_DISPEventMulticaster(AxMC_DISP parent)
		{
			this.parent = parent;
		}

		public virtual void tempResultCallback(float tempResult)
		{
			// The sender passed on is the host control, not this multicaster.
			this.parent.RaiseOntempResultCallback(this.parent, new _DMC_DISPEvents_tempResultCallbackEvent(tempResult));
		}
	}

	public delegate void _DMC_DISPEvents_tempResultCallbackEventHandler(object sender, _DMC_DISPEvents_tempResultCallbackEvent e);
}
