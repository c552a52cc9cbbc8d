using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.Shared.WindowsApi;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Erfragt das bisherige und das neue Passwort; das neue muss zweimal gleich eingegeben werden.
	/// </summary>
	public partial class PasswortAendern : XtraForm
	{
		public PasswortAendern()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Das bisherige Passwort.
		/// </summary>
		public string OldPassword
		{
			get { return txtAltesPasswort.Text; }
		}

		/// <summary>
		/// Das neue Passwort.
		/// </summary>
		public string NewPassword
		{
			get { return txtNeuesPasswort.Text; }
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (txtNeuesPasswort.Text.Length == 0 || txtNeuesPasswort.Text != txtWiederholung.Text)
			{
				TorreviaMessageBox.Show("Das neue Passwort und seine Wiederholung müssen gleich und dürfen nicht leer sein.", "Passwort ändern");
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
