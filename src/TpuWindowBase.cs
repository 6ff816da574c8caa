using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using IRC5 = DRAVEVIO.Robotics.Paint.Controller.IRC5;

namespace DRAVEVIO.Robotics.Paint.TPU
{
	/// <summary>
	/// What screens and popups share: their own strings, the connected controller and the popups
	/// they show.
	/// </summary>
	public class TpuWindowBase : UserControl
	{
		protected IRC5.Controller Controller
		{
			get { return TPU.Controller.GetController(); }
		}

		private ResourceManager m_Resources;

		protected string GetString(string key)
		{
			if (m_Resources == null) {
				m_Resources = new ResourceManager(GetType());
			}
			return m_Resources.GetString(key);
		}

		protected virtual void TpuActivate()
		{
		}

		/// <summary>
		/// Lays the popup over the application form without blocking; TpuFinishPopup hands it back
		/// to TpuPopupFinished of this window.
		/// </summary>
		protected void TpuShowPopup(TpuPopupBase popup)
		{
			Form form = FindForm();
			popup.m_Finished = delegate { TpuPopupFinished(popup); };
			form.Controls.Add(popup);
			popup.Location = new Point((form.ClientSize.Width - popup.Width) / 2, (form.ClientSize.Height - popup.Height) / 2);
			popup.BringToFront();
			popup.TpuActivate();
		}

		protected virtual void TpuPopupFinished(TpuPopupBase tpuPopup)
		{
		}
	}

	public class TpuWindowBaseRobot : TpuWindowBase
	{
		protected ITpuApplication m_iTpuApplication;

		public virtual bool Valid
		{
			get { return Controller != null; }
		}

		/// <summary>
		/// Called by the application once the screen lies in its form.
		/// </summary>
		internal void TpuOpen(ITpuApplication application)
		{
			m_iTpuApplication = application;
			FindForm().FormClosed += delegate { TpuDeinitializeData(); };
			TpuActivate();
			TpuInitializeDataFinished(null);
		}

		protected virtual void TpuInitializeDataFinished(object data)
		{
		}

		protected virtual void TpuDeinitializeData()
		{
		}

		public virtual void OnTpuCommand(TpuShortcutBar.TpuShortcut sender)
		{
		}

		protected void TpuShowMessage(string text, enumIndicatorType type)
		{
			m_iTpuApplication.TpuShowMessage(text, type);
		}

		protected void TpuShowRobReturnCode(uint rrc)
		{
			if (rrc != 294912u) {
				TpuShowMessage(rrc.ToString(), enumIndicatorType.TPU_IT_ERROR);
			}
		}
	}

	public class TpuPopupBase : TpuWindowBase
	{
		internal Handler m_Finished;

		public TpuPopupBase()
		{
			BorderStyle = BorderStyle.FixedSingle;
		}

		protected void TpuFinishPopup()
		{
			Parent.Controls.Remove(this);
			m_Finished();
		}
	}

	public class TpuPopupBaseRobot : TpuPopupBase
	{
	}
}
