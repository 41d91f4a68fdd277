// Stand-in for the ActiveX container (System.Windows.Forms.AxHost), which has no COM under Mono.
namespace AxMC_DISPLib
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	public abstract class AxHost : Control
	{
		private Guid clsid;

		private object ocx;

		protected AxHost(string clsid)
		{
			this.clsid = new Guid(clsid);
		}

		protected delegate void AboutBoxDelegate();

		public enum ActiveXInvokeKind
		{
			MethodInvoke
		}

		/// <summary>
		/// Ignores the delegate, which AxHost keeps for its about box.
		/// </summary>
		protected void SetAboutBoxDelegate(AboutBoxDelegate d)
		{
		}

		protected object GetOcx()
		{
			return this.ocx;
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			// Looks up the control by GUID among this assembly's types, where AxHost creates a
			// registered COM object.
			Type type = Array.Find(typeof(AxHost).Assembly.GetTypes(), t => t.GUID == this.clsid);
			this.ocx = Activator.CreateInstance(type);
			this.AttachInterfaces();
			this.CreateSink();
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			this.DetachSink();
			base.OnHandleDestroyed(e);
		}

		public class ClsidAttribute : Attribute
		{
			public ClsidAttribute(string clsid)
			{
			}
		}

		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind) : base("The control is not created: cannot call " + name)
			{
			}
		}

		public class ConnectionPointCookie
		{
			private Action disconnect;

			public ConnectionPointCookie(object source, object sink, Type eventInterface)
			{
				foreach (MethodInfo method in eventInterface.GetMethods())
				{
					EventInfo info = source.GetType().GetEvent(method.Name);
					Delegate handler = Delegate.CreateDelegate(info.EventHandlerType, sink, method);
					info.AddEventHandler(source, handler);
					this.disconnect += () => info.RemoveEventHandler(source, handler);
				}
			}

			public void Disconnect()
			{
				this.disconnect();
			}
		}
	}
}
