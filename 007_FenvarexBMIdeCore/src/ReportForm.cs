/*
 * Collects a report type, a subject line and a body and hands them to the default mail client as a
 * mailto URI. Send asks for confirmation, builds the URI and, if launching works, thanks the user
 * and closes. Closing any other way asks first before the report is discarded.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore
{
	public partial class ReportForm : Form
	{
		const string mailAddress = "feedback@reports.example";
		const string subject_head ="[BISHAMON REPORT]";
		/// <summary>
		/// Set only after a successful send, so FormClosing lets the form close without asking
		/// again.
		/// </summary>
		bool hasSend = false;
		
		public ReportForm()
		{
			InitializeComponent();
			// Starts on the first report type so SendMessage has a selected item to read.
			this.requestType.SelectedIndex = 0;
		}

		void buttonSend_Click(object sender, EventArgs e)
		{			
			DialogResult result = MessageBox.Show(this, 
					GlobalString.MSG_REPORT_BEFORESEND,
					GlobalString.CAPTION_REPORT_TITLE,
					MessageBoxButtons.YesNo);
			if(result == DialogResult.Yes){
				// If the mail client could not be started the form stays open with the text
				// intact.
				if(SendMessage() == false){return;}
				MessageBox.Show(GlobalString.MSG_REPORT_THANKYOU,
				                GlobalString.CAPTION_REPORT_TITLE,MessageBoxButtons.OK);
				this.hasSend = true;
				this.Close();
			}
			
		}
		
		void ReportForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(this.hasSend == true){return;}
			DialogResult result = MessageBox.Show(this, GlobalString.MSG_REPORT_BEFOREEXIT,
					GlobalString.CAPTION_REPORT_TITLE,
					MessageBoxButtons.OKCancel);
			if(result != DialogResult.OK){
				e.Cancel = true;
			}
		}
				
		/// <summary>
		/// mail api で送信
		/// </summary>
		/// <returns>Return true if mail API invoked is successful</returns>
		bool SendMessage()
		{
			try{
				// Subject is the fixed head, the type in brackets and the header text: type T and
				// header Crash give the head followed by "[T] Crash". Escaping keeps spaces and
				// symbols intact inside the query.
				string subject = Uri.EscapeDataString(subject_head + "[" + requestType.SelectedItem.ToString() + "] " + this.textHeader.Text);
				// Line breaks are encoded as "%0D%0A": "a\nb" becomes "a%0D%0Ab". Other reserved
				// characters are percent-encoded as well.
				string body = Uri.EscapeDataString(this.textBody.Text.Replace("\r\n","\n").Replace("\n","\r\n"));
				string mailUri = string.Format("mailto:{0}?subject={1}&body={2}", mailAddress, subject, body);
				// Process.Start hands the mailto URI to the registered handler; any failure, such
				// as no handler, is shown to the user and returns false.
				Process.Start(mailUri);
				return true;
			}catch(Exception ex){
				Console.WriteLine("ERROR:" + ex.Message);
				MessageBox.Show(this, GlobalString.ERR_REPORT_SENDERROR  + ex.Message,
				                GlobalString.CAPTION_REPORT_TITLE,MessageBoxButtons.OK);
			}
			return false;
		}
		

	}
}
