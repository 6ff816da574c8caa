/*
 * One shared keyboard popup: Instance creates it on first use, the caller sets Text and Value and
 * shows it, then reads Value and DialogResult once an OK or Cancel press has closed it.
 */
namespace DRAVEVIO.Robotics.Paint.TPU
{
	/// <summary>
	/// The keyboard popup: Text is its title, Value the text typed.
	/// </summary>
	public partial class TpuPopupAlphaPad : TpuPopupBase
	{
		private static TpuPopupAlphaPad s_Instance;
		/// <summary>
		/// OK, the enum's first value, until a button is pressed; being shared, the popup keeps the
		/// last result and Value until the next caller overwrites them.
		/// </summary>
		private DialogResult m_DialogResult;

		private TpuPopupAlphaPad()
		{
			InitializeComponent();
		}

		public static TpuPopupAlphaPad Instance
		{
			get {
				if (s_Instance == null) {
					s_Instance = new TpuPopupAlphaPad();
				}
				return s_Instance;
			}
		}

		public override string Text
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		public string Value
		{
			get { return textValue.Text; }
			set { textValue.Text = value; }
		}

		public DialogResult DialogResult
		{
			get { return m_DialogResult; }
		}

		protected override void TpuActivate()
		{
			base.TpuActivate();
			textValue.Focus();
		}

		private void btn_OnEnter(Controls.TpuButton sender, TpuKeyEventArgs value)
		{
			// Any button other than btnOK counts as Cancel; the typed text stays in Value either
			// way.
			m_DialogResult = sender == btnOK ? DialogResult.OK : DialogResult.Cancel;
			TpuFinishPopup();
		}
	}
}
