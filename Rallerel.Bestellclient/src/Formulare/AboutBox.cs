using System.Reflection;
using DevExpress.XtraEditors;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Zeigt Namen und Version der Anwendung.
	/// </summary>
	public partial class AboutBox : XtraForm
	{
		public AboutBox()
		{
			InitializeComponent();
			lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
		}
	}
}
