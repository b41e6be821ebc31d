/*
 * Handlers and helpers of the ThreeHeadedDog form for file and network work. They save lookup
 * results and generated lists to files, check an update feed for a newer release, and build setspn
 * command text for the user to run. They also exchange backups and lists with a gateway's REST
 * interface at the address in textBoxMWGuri. The list helpers share the form's cookies container,
 * so MwgLogin must come first: its session cookie then goes with the list lookup, upload, commit
 * and logout calls that groupsUpload_Click makes in that order. Every HTTP call blocks on .Result,
 * so the form waits on the UI thread until each response arrives.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Security.Principal;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Timers;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Drawing;
using ThreeHeadedDogExtensions;
namespace ThreeHeadedDog
{
	public partial class ThreeHeadedDog : Form
	{
		/*
		 * Results to Text File Function
		 */
		private void resultsToTextFile(System.Object sender, EventArgs e) {
			// Nothing is written if the user cancels the dialog.
			var resultsForm = new SaveFileDialog();
			resultsForm.FileName = "KerberosResults.txt";
			resultsForm.Filter = "Text File | *.txt";

			if (resultsForm.ShowDialog() == DialogResult.OK){
				// OpenFile gives a stream for the chosen file. Each line below pairs a fixed
				// attribute label with the text that result control shows at the moment of saving.
				var writer = new StreamWriter(resultsForm.OpenFile());
				writer.WriteLine("sAMAccountName: " + usernameResult.Text);
				writer.WriteLine("whenCreated: " + createdResult.Text);
				writer.WriteLine("description: " + descResult.Text);
				writer.WriteLine("distinguishedName: " + dnResult.Text);
				writer.WriteLine("name: " + nameResult.Text);
				writer.WriteLine("msds-keyversionnumber: " + versionResult.Text);
				writer.WriteLine("msds-supportedencryptiontypes: " + detailsKeyTypesResult.Text);
				writer.WriteLine("userPrincipalName: " + upnResult.Text);
				
				// The SPN list box holds strings, joined with ", " onto one line. HTTP/a and
				// RCMD/a give "servicePrincipalName: HTTP/a, RCMD/a", and an empty list leaves
				// nothing after the colon.
				String spns = String.Join(", ", spnResult
			                                        .Items
			                                        .Cast<String>()
			                                        .ToArray());
			                                        
				writer.WriteLine("servicePrincipalName: " + spns);
				
				writer.Dispose(); writer.Close();
			}
		}
		
		/*
		 * Check Versions Function
		 */
		private string GrabUpdateXml()
		{
			// Requests the update feed, passing the running assembly version in the query string,
			// and returns the body as text. A non-success status or any exception yields "", which
			// fails the pattern in checkVersionAsync and so leads to its "Unable to Check Version"
			// branch.
			var myClientHandler = new HttpClientHandler();
			var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			using (var httpClient = new HttpClient(myClientHandler))
			{
				httpClient.BaseAddress = new Uri("http://updates.example");
				try {
					// Exceptions raised through .Result arrive wrapped in an AggregateException,
					// and the empty catch below swallows them along with everything else.
					HttpResponseMessage response = httpClient.GetAsync("/api/versions/thd.xml?version=" + version).Result;
					if (response.IsSuccessStatusCode)
					{
						return response.Content.ReadAsStringAsync().Result;
					}
				} catch (Exception) { }
				
				
				return "";
			}
		}
		/// <summary>
		/// Compares the running assembly version with the version in the feed and reports the
		/// result on thdVersionLabel. With silent set, only the label changes; without it, message
		/// boxes also report the outcome and a browser page may be opened. GrabUpdateXml runs
		/// synchronously before the first await, so only the XML parsing is asynchronous.
		/// </summary>
		private async void checkVersionAsync(bool silent = false) {
			Version newVersion = null;
			// This default is used when the feed has no url element. It is also the page opened
			// when a non-silent check fails.
			string url = "https://community.example/docs/DOC-10134";
			
			string elementName = "";
			
			// XmlReader needs Async set to true before ReadAsync may be called; without it
			// ReadAsync throws InvalidOperationException.
			var settings = new XmlReaderSettings();
	       	settings.Async = true;
			
			Version curVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			
			var data = GrabUpdateXml();
			
			// The pattern only checks that "mfeapp" appears somewhere in the body. An empty or
			// unrelated response fails it.
			var versionFound = new Regex(@".*mfeapp.*");
			
			if(versionFound.IsMatch(data))
			{
			    using (var reader = XmlReader.Create(new StringReader(data), settings))
				{
				    // Asynchronously read the XML source
				    while (await reader.ReadAsync())
				    {
				        if (reader.NodeType == XmlNodeType.Element)
				            elementName = reader.Name;
				        else if (reader.NodeType == XmlNodeType.Text && reader.HasValue)
				        {
				            switch (elementName)
							{
								case "version":
								    newVersion = new Version(reader.Value);
									break;
								case "url":
									url = reader.Value;
									break;
							}
				        }
				    }
				}
				    
			    // Version.CompareTo(null) is positive, so a feed without a version element never
			    // reports an update. In silent mode an up-to-date version leaves the label
			    // untouched.
			    if(silent) {
				    if (curVersion.CompareTo(newVersion) < 0){
				    	thdVersionLabel.Text = "Update Available! Get Version " + newVersion;
				    	thdVersionLabel.ForeColor = Color.FromArgb(192, 24, 24);
				    }
				} else {
					if (curVersion.CompareTo(newVersion) < 0){
				    	thdVersionLabel.Text = "Update Available! Get Version " + newVersion;
				    	thdVersionLabel.ForeColor = Color.FromArgb(192, 24, 24);
				    	string title = "New Version Detected";
						string message = "Download the new version (" + newVersion + ")? ";
						var result = MessageBox.Show(
						    this, 
						    message, 
						    title, 
						    MessageBoxButtons.YesNo, 
						    MessageBoxIcon.Question);
						// Only a web address is opened, never a file or program named by the answer
						Uri target;
						// TryCreate checks the same url string that Process.Start later receives.
						// For an http or https address, Process.Start hands it to the default
						// browser.
						if (result == DialogResult.Yes && Uri.TryCreate(url, UriKind.Absolute, out target)
						    && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
						){
						    Process.Start(url);
						}
				    }
			    	else
			    	{
			    		string title = "No Updates Found";
						string message = "You are running the latest version.";
						MessageBox.Show(
						    this, 
						    message, 
						    title, 
						    MessageBoxButtons.OK, 
						    MessageBoxIcon.Information);
			    	}
				}
			} else {
				string shortVersion = curVersion.ToString().Substring(0, curVersion.ToString().Length -2);
				thdVersionLabel.Text = "Unable to Check Version. (" + shortVersion + ")";
				thdVersionLabel.ForeColor = Color.FromArgb(192, 24, 24);
				// The failure label is set even in silent mode, but only a non-silent check also
				// opens the default page.
				if(!silent) Process.Start(url);
			}
		}

		
		/*
		 * Check Versions Function
		 */
		private void checkVersion(bool silent = false) {
			// Synchronous variant that reads the feed straight from its address with
			// XmlTextReader. It parses the feed only when the root element is mfeapp. Any network,
			// parsing or version-format error is swallowed and leaves newVersion null.
			Version newVersion = null;
			string url = "https://community.example/docs/DOC-10134";
			try {
				XmlTextReader reader = new XmlTextReader("http://updates.example/versions/thd.xml");
				// Without a resolver the reader fetches no external resources, such as a DTD the
				// document refers to.
				reader.XmlResolver = null;
			  	// MoveToContent skips the declaration, comments and whitespace and stops on the
			  	// root element, whose name is then tested.
			  	reader.MoveToContent();
			  	string elementName = "";
			  	if((reader.NodeType == XmlNodeType.Element) && (reader.Name == "mfeapp")) {
			    	while (reader.Read()) {
			      		if (reader.NodeType == XmlNodeType.Element) {
			        		elementName = reader.Name;
			        	}
			        	else {
							if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue)) {
				  				switch (elementName)
								{
									case "version":
										newVersion = new Version(reader.Value);
										break;
									case "url":
										url = reader.Value;
										break;
								}
				    		}
			    		}
			    	} // while
			  	}
			  	reader.Close();
			} catch(Exception ex){ /* Force ignore of possible errors */ } 
			
			var curVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			// In silent mode only an available update changes the label. A failed check or a
			// current version leaves the label as it was.
			if(silent) {
			    if (curVersion.CompareTo(newVersion) < 0){
			    	thdVersionLabel.Text = "Update Available! Get Version " + newVersion;
			    	thdVersionLabel.ForeColor = Color.FromArgb(192, 24, 24);
			    	return;
			    }
			} else if (newVersion == null) {
				thdVersionLabel.Text = "Unable to Check Version. (" + curVersion.ToString(3) + ")";
				thdVersionLabel.ForeColor = Color.FromArgb(192, 24, 24);
			} else if (curVersion.CompareTo(newVersion) < 0){
		    	thdVersionLabel.Text = "Update Available! Get Version " + newVersion;
		    	thdVersionLabel.ForeColor = Color.FromArgb(192, 24, 24);

		    	string title = "New Version Detected";
				string message = "Download the new version (" + newVersion + ")? ";
				var result = MessageBox.Show(
				    this, 
				    message, 
				    title, 
				    MessageBoxButtons.YesNo, 
				    MessageBoxIcon.Question);

				// Only a web address is opened, never a file or program named by the answer
				Uri target;
				if (result == DialogResult.Yes && Uri.TryCreate(url, UriKind.Absolute, out target)
				    && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)) {
				    Process.Start(url);
				    return;
				}
			} else {
				string title = "No Updates Found";
				string message = "You are running the latest version.";
				MessageBox.Show(
				    this, 
				    message, 
				    title, 
				    MessageBoxButtons.OK, 
				    MessageBoxIcon.Information);
			}

		}


		/*
		 * Import from MWG Function
		 */
		private bool DownloadBackup(){
			// Posts to the backup endpoint with Basic credentials taken from the settings boxes.
			// On success it asks where to save the returned bytes, and it returns true only when
			// that file is written. A non-success status shows the checklist and returns false.
			// Exceptions propagate to buttonImport_Click. This client uses the default handler, so
			// unlike the other REST calls it follows the system proxy settings.
			using (var httpClient = new HttpClient()){
				byte[] responseContent = null;

				// new Uri throws UriFormatException for text that is not an absolute URI, such as
				// an empty box.
				httpClient.BaseAddress = new Uri(textBoxMWGuri.Text);
				// ASCIIEncoding.Default resolves to Encoding.Default, the system code page, not
				// ASCII. "user" and "pass" become "user:pass", which encodes to "dXNlcjpwYXNz".
				httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
					"Basic",
					Convert.ToBase64String(
						System.Text.ASCIIEncoding.Default.GetBytes(
							textBoxRESTuser.Text + ":" + textBoxRESTpassword.Text
						)
					)
				);

				// The request path starts with a slash, so any path already in the base address is
				// replaced rather than extended.
				HttpResponseMessage response = httpClient.PostAsync("/Konfigurator/REST/backup", null).Result;
				if (response.IsSuccessStatusCode) {
					// The whole backup is held in memory before the save dialog appears.
					// Cancelling the dialog discards the download.
					responseContent = response.Content.ReadAsByteArrayAsync().Result;
				}
				else{
					string errorMsg = "Error reading from MWG\r\n";
					errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/backup\r\n";
					errorMsg += "Status: " + response.StatusCode + "\r\n";
					errorMsg += "\r\nMake sure:\r\n";
					errorMsg += " -REST interface is enabled.\r\n";
					errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
					errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
					errorMsg += " -Username and password are correct.\r\n";

					MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				var saveForm = new SaveFileDialog();
				saveForm.FileName = "MWG.backup";
				saveForm.Filter = "MWG Backup File (*.backup) | *.backup";

				if (saveForm.ShowDialog() != DialogResult.OK){
					return false;
				}

				// Creates the chosen file, or overwrites it if it exists.
				File.WriteAllBytes(saveForm.FileName, responseContent);

				return true;
			}
		}

		// This action handles the click event for the import from MWG button.
		private void buttonImport_Click (object sender, EventArgs e)
		{
			// Any exception from DownloadBackup is caught here, including network failures wrapped
			// in AggregateException by .Result. GetBaseException unwraps these to the innermost
			// message.
			try {
				if (!DownloadBackup()){
					this.DialogResult = DialogResult.Cancel;
				}
			} catch (Exception ex) {
				// An address that is not a URL, or a gateway that cannot be reached
				MessageBox.Show("Error reading from MWG\r\nURL: " + textBoxMWGuri.Text + "/Konfigurator/REST/backup\r\n" + ex.GetBaseException().Message, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void checkVersion_Click (object sender, EventArgs e)
		{
			// A non-silent check: the user sees a message box, or the default page opens when the
			// check fails.
			checkVersionAsync();
		}
      

		/// <summary>
		/// Builds setspn commands without running them and shows them in a SyntaxForm for the user
		/// to copy. The input "proxy1" and account "svc1" give "setspn -Q HTTP/proxy1", then
		/// "setspn -A HTTP/proxy1 svc1", followed by the same pair for RCMD.
		/// </summary>
		private void addspn_Click (object sender, EventArgs e)
		{
			var newSpn = detailsAddSpnInput.Text;
			var cmd = "";

			// commands is a form field. It is reset so that text from an earlier click does not
			// carry over.
			commands = "";

			// Each -Q query comes before its -A add, so an SPN already registered elsewhere can be
			// spotted before it is added again.
			cmd = String.Format("setspn -Q HTTP/{0}", newSpn);
			commands += "# Check for duplicate HTTP Proxy SPN" + "\r\n";
			commands += cmd + "\r\n" + "\r\n";

			cmd = String.Format("setspn -A HTTP/{0} {1}", newSpn, usernameResult.Text);
			commands += "# Add HTTP Proxy SPN" + "\r\n";
			commands += cmd + "\r\n" + "\r\n";


			cmd = String.Format("setspn -Q RCMD/{0}", newSpn);
			commands += "# Check for duplicate SOCKS Proxy SPN" + "\r\n";
			commands += cmd + "\r\n" + "\r\n";

			cmd = String.Format("setspn -A RCMD/{0} {1}", newSpn, usernameResult.Text);
			commands += "# Add SOCKS Proxy SPN" + "\r\n";
			commands += cmd + "\r\n" + "\r\n";


			var showSyntax = new SyntaxForm(commands);
			showSyntax.ShowDialog();
		}

		private void removeSpn_Click (object sender, EventArgs e)
		{
			// Needs both a selected SPN and a looked-up account; otherwise the click does nothing.
			// A selected "HTTP/proxy1" on account svc1 gives "setspn -D HTTP/proxy1 svc1".
			if(spnResult.SelectedIndex != -1 && usernameResult.Text != "") {
				var targetSpn = spnResult.SelectedItem.ToString();
				var targetAcct = usernameResult.Text;
				var cmd = "";
				
				commands = "";

				cmd = String.Format("setspn -D {0} {1}", targetSpn, targetAcct);
				commands += "# Delete the SPN\r\n";
				commands += cmd + "\r\n" + "\r\n";


				var showSyntax = new SyntaxForm(commands);
				showSyntax.ShowDialog();
			}
		}

		
		private void FeedbackButton_Clicked (object sender, EventArgs e)
		{
			Process.Start("https://community.example/docs/DOC-10134#jive-comments");
		}
		void Thd_Shown (object sender, EventArgs e)
		{
			// Runs silently when the form first appears, so startup only changes the label, and
			// only when an update exists or the check fails.
			checkVersionAsync(true);
		}

		/// <summary>
		/// Saves the text of groupsXmlOutput unchanged to a .lists file. WriteLine adds one
		/// trailing line break.
		/// </summary>
		private void groupsExportButton_Click(object sender, EventArgs e){
			var saveXmlForm = new SaveFileDialog();
			saveXmlForm.FileName = "IDs_To_Names.MWG.lists";
			saveXmlForm.Filter = "MWG Lists File (*.lists) | *.lists";

			if (saveXmlForm.ShowDialog() == DialogResult.OK){
				var fileWriter = new StreamWriter(saveXmlForm.OpenFile());
				fileWriter.WriteLine(groupsXmlOutput.Text);
				fileWriter.Dispose(); fileWriter.Close();
			}
		}

		//REST API Settings Box

		// This action handles the click event for the test REST button.
		private void settingsTestREST_Click (object sender, EventArgs e)
		{
			// A box holding only spaces counts as filled here. The test posts to the login
			// endpoint only. Its handler has its own cookie store, so any session it opens is not
			// kept for the upload calls.
			if (textBoxMWGuri.Text != "" && textBoxRESTuser.Text != "" && textBoxRESTpassword.Text != "") { // if fields are filled

				try {
					var myClientHandler = new HttpClientHandler();
					// With UseProxy off, requests go straight to the gateway even when a system
					// proxy is configured.
					myClientHandler.UseProxy = false;
					using (var httpClient = new HttpClient(myClientHandler)){
						httpClient.BaseAddress = new Uri(textBoxMWGuri.Text);
						httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
							"Basic",
							Convert.ToBase64String(
								System.Text.ASCIIEncoding.Default.GetBytes(
									textBoxRESTuser.Text + ":" + textBoxRESTpassword.Text
								)
							)
						);

						HttpResponseMessage response = httpClient.PostAsync("/Konfigurator/REST/login", null).Result;
						if (response.IsSuccessStatusCode){
							MessageBox.Show("Test Successful");
							return;
						}
						else {
							string errorMsg = "Error reading from MWG\r\n";
							errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/login\r\n";
							errorMsg += "Status: " + response.StatusCode + "\r\n";
							errorMsg += "\r\nMake sure:\r\n";
							errorMsg += " -REST interface is enabled.\r\n";
							errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
							errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
							errorMsg += " -Username and password are correct.\r\n";
							MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				} catch (Exception ex) {
					// An address that is not a URL, or a gateway that cannot be reached
					MessageBox.Show("Error reading from MWG\r\nURL: " + textBoxMWGuri.Text + "/Konfigurator/REST/login\r\n" + ex.GetBaseException().Message, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else {
				MessageBox.Show("Fill in your MWG credentials.", "");
			}
		}

		//REST API Upload Box

		// This action handles the click event for the upload list (to MWG).
		private void groupsUpload_Click(object sender, EventArgs e)
		{

			uploadToMwgMessage.Clear();
			// Each helper clears uploadToMwgMessage before writing its own line. After a full run
			// the box therefore shows only the logout result.
			if (textBoxMWGuri.Text != "" && textBoxRESTuser.Text != "" && textBoxRESTpassword.Text != "") { // if fields are filled
				
				try {
					// Login to REST API; a failed login is reported there and nothing is uploaded
					if (!MwgLogin()) {
						return;
					}

					// Get Content of List from the MWG
					var listId = MwgCheckForList("Kerberos: Group ID to Group Name Mapping");

					// Check if List exists (if not, upload a new one)
					var content = restApiXmlOutput.Text;
					// An empty list id is taken to mean that no list of that name exists yet. With
					// empty content, neither branch uploads anything.
					if(listId != "" && content != "") { // If List exists
						// MwgUploadList commits on its own after a successful PUT, so the commit
						// happens before this logout. Its return value is not used.
						MwgUploadList(listId, content);
						MwgLogout();
					}
					else if(content != "") { // If List DOESN'T exist
						MwgUploadNewList(content);
						MwgLogout();
					}
				} catch (Exception ex) {
					// An address that is not a URL, or a gateway that cannot be reached
					MessageBox.Show("Error reading from MWG\r\nURL: " + textBoxMWGuri.Text + "\r\n" + ex.GetBaseException().Message, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else {
				MessageBox.Show("Fill in your MWG credentials under Settings > Web Gateway REST API.", "");
			}
		}


		// Add a New List via REST API request
		private bool MwgUploadNewList(string content)
		{

			// Wraps the entries from restApiXmlOutput in an entry and list envelope for a maptype
			// list. The content is inserted verbatim between the inner content tags without
			// escaping, so it must already be list items in the gateway's XML format.
			var xmlHeader = "<entry>\r\n  <title>Kerberos: Group ID to Group Name Mapping</title>\r\n  <type>com.scur.type.complex.maptype</type>\r\n  <listType>maptype</listType>\r\n  <link href='http://mwg-playground.example:4711/Konfigurator/REST/list/' rel='self'/>\r\n  <content>\r\n    <list version='1.0' mwg-version='7.7.1.5.0-23486' name='Kerberos: Group ID to Group Name Mapping' typeId='com.scur.type.complex.maptype' classifier='Other' systemList='false' structuralList='false' defaultRights='2'>\r\n      <description>Generated by the ZenleRen Kerberos Tool.</description>\r\n      <content>\r\n";
			// Closes, in reverse order, the four elements the header left open: content, list,
			// content and entry.
			var xmlFooter = "        </content>\r\n    </list>\r\n  </content>\r\n</entry>\r\n";
			content = xmlHeader + content + xmlFooter;

			var myClientHandler = new HttpClientHandler();
			myClientHandler.UseProxy = false;
			// The shared container supplies the session cookie that MwgLogin received. Without a
			// prior login, the request carries no session.
			myClientHandler.CookieContainer = cookies;
			using (var httpClient = new HttpClient(myClientHandler)){
				httpClient.BaseAddress = new Uri(textBoxMWGuri.Text);
				var requestContent = new StringContent(content, System.Text.Encoding.UTF8, "application/xml");
				// The name in the query string is percent-encoded, with %20 for each space, and
				// equals the title written into the envelope.
				HttpResponseMessage response = httpClient.PostAsync("/Konfigurator/REST/list?name=Kerberos:%20Group%20ID%20to%20Group%20Name%20Mapping&type=MapType", requestContent).Result;
				if (response.IsSuccessStatusCode) {
					uploadToMwgMessage.Clear();
					uploadToMwgMessage.AppendText("✔ List was added.", Color.Green, true);
					// A commit is attempted only after a successful create.
					MwgCommit();
				} else {
					string errorMsg = "Error reading from MWG\r\n";
					errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/list/add\r\n";
					errorMsg += "Status: " + response.StatusCode + "\r\n";
					errorMsg += "\r\nMake sure:\r\n";
					errorMsg += " -REST interface is enabled.\r\n";
					errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
					errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
					errorMsg += " -Username and password are correct.\r\n";
					MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
		}


		// Update an Existing List via REST API request
		private bool MwgUploadList(string listid, string content)
		{

			// The same listid goes into the id element, the link, the id attribute and the PUT
			// path, so the body and the URL name one list. The id
			// "com.scur.type.complex.maptype.1" gives PUT
			// /Konfigurator/REST/list/com.scur.type.complex.maptype.1.
			var xmlHeader = "<entry>\r\n  <id>" + listid + "</id>\r\n  <title>Kerberos: Group ID to Group Name Mapping</title>\r\n  <type>com.scur.type.complex.maptype</type>\r\n  <listType>maptype</listType>\r\n  <link href='http://mwg-playground.example:4711/Konfigurator/REST/list/" + listid + "' rel='self'/>\r\n  <content>\r\n    <list version='1.0' mwg-version='7.7.1.5.0-23486' name='Kerberos: Group ID to Group Name Mapping' id='" + listid + "' typeId='com.scur.type.complex.maptype' classifier='Other' systemList='false' structuralList='false' defaultRights='2'>\r\n      <description>Generated by the ZenleRen Kerberos Tool.</description>\r\n      <content>\r\n";
			var xmlFooter = "        </content>\r\n    </list>\r\n  </content>\r\n</entry>\r\n";
			content = xmlHeader + content + xmlFooter;

			var myClientHandler = new HttpClientHandler();
			myClientHandler.UseProxy = false;
			myClientHandler.CookieContainer = cookies;
			using (var httpClient = new HttpClient(myClientHandler)){
				httpClient.BaseAddress = new Uri (textBoxMWGuri.Text);
				var requestContent = new StringContent (content, System.Text.Encoding.UTF8, "application/xml");
				// PUT sends the whole envelope as the list's new content.
				HttpResponseMessage response = httpClient.PutAsync ("/Konfigurator/REST/list/" + listid, requestContent).Result;
				if (response.IsSuccessStatusCode) {
					uploadToMwgMessage.Clear();
					uploadToMwgMessage.AppendText("✔ List was updated.", Color.Green, true);
					MwgCommit();
				} else {
					string errorMsg = "Error reading from MWG\r\n";
					errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/list/" + listid + "\r\n";
					errorMsg += "Status: " + response.StatusCode + "\r\n";
					errorMsg += "\r\nMake sure:\r\n";
					errorMsg += " -REST interface is enabled.\r\n";
					errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
					errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
					errorMsg += " -Username and password are correct.\r\n";
					MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
		}

		// Get List via REST API request
		private bool MwgListGet(string listid)
		{

			// Fetches one list by id within the session held in cookies. The response body is not
			// read; the call only reports success in uploadToMwgMessage or shows the checklist.
			var myClientHandler = new HttpClientHandler();
			myClientHandler.UseProxy = false;
			myClientHandler.CookieContainer = cookies;
			using (var httpClient = new HttpClient(myClientHandler)){
				httpClient.BaseAddress = new Uri (textBoxMWGuri.Text);
				HttpResponseMessage response = httpClient.GetAsync ("/Konfigurator/REST/list/" + listid).Result;
				if (response.IsSuccessStatusCode) {
					uploadToMwgMessage.Clear();
					uploadToMwgMessage.AppendText("✔ List was retrieved.", Color.Green, true);
				} else {
					string errorMsg = "Error reading from MWG\r\n";
					errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/list/ID\r\n";
					errorMsg += "Status: " + response.StatusCode + "\r\n";
					errorMsg += "\r\nMake sure:\r\n";
					errorMsg += " -REST interface is enabled.\r\n";
					errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
					errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
					errorMsg += " -Username and password are correct.\r\n";
					MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return true;
			}
		}

		// Commit all changes REST API request
		private bool MwgCommit()
		{

			// Posts the commit within the session held in cookies. Both upload methods call it
			// right after a successful upload. The outcome is shown to the user; the method
			// returns true either way.
			var myClientHandler = new HttpClientHandler();
			myClientHandler.UseProxy = false;
			myClientHandler.CookieContainer = cookies;
			using (var httpClient = new HttpClient(myClientHandler)){
				httpClient.BaseAddress = new Uri (textBoxMWGuri.Text);
				HttpResponseMessage response = httpClient.PostAsync ("/Konfigurator/REST/commit", null).Result;
				if (response.IsSuccessStatusCode) {
					uploadToMwgMessage.Clear();
					uploadToMwgMessage.AppendText("✔ List was committed.", Color.Green, true);
				} else {
					string errorMsg = "Error reading from MWG\r\n";
					errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/commit\r\n";
					errorMsg += "Status: " + response.StatusCode + "\r\n";
					errorMsg += "\r\nMake sure:\r\n";
					errorMsg += " -REST interface is enabled.\r\n";
					errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
					errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
					errorMsg += " -Username and password are correct.\r\n";
					MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return true;
			}
		}

		// Login to MWG via REST API request
		private bool MwgLogin()
		{

			// Sends the Basic credentials and leaves the gateway's session cookie in the shared
			// cookies container for the calls that follow. Returning the status lets
			// groupsUpload_Click stop before any upload once a login has failed.
			var myClientHandler = new HttpClientHandler();
			myClientHandler.UseProxy = false;
			myClientHandler.CookieContainer = cookies;
			using (var httpClient = new HttpClient(myClientHandler)){
				httpClient.BaseAddress = new Uri(textBoxMWGuri.Text);
				httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
					"Basic",
					Convert.ToBase64String(
						System.Text.ASCIIEncoding.Default.GetBytes(
							textBoxRESTuser.Text + ":" + textBoxRESTpassword.Text
						)))
				;
				HttpResponseMessage response = httpClient.PostAsync("/Konfigurator/REST/login", null).Result;
				if (response.IsSuccessStatusCode) {
					uploadToMwgMessage.Clear();
					uploadToMwgMessage.AppendText("✔ Login successful.", Color.Green, true);
				} else {
					string errorMsg = "Error reading from MWG\r\n";
					errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/login\r\n";
					errorMsg += "Status: " + response.StatusCode + "\r\n";
					errorMsg += "\r\nMake sure:\r\n";
					errorMsg += " -REST interface is enabled.\r\n";
					errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
					errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
					errorMsg += " -Username and password are correct.\r\n";
					MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return response.IsSuccessStatusCode;
			}
		}


		// Logout of MWG via REST API request
		private bool MwgLogout()
		{

			// Ends the session whose cookie is held in the shared container. The request sends no
			// credentials, only that cookie.
			var myClientHandler = new HttpClientHandler();
			myClientHandler.UseProxy = false;
			myClientHandler.CookieContainer = cookies;
			using (var httpClient = new HttpClient(myClientHandler)){
				httpClient.BaseAddress = new Uri(textBoxMWGuri.Text);
				HttpResponseMessage response = httpClient.PostAsync("/Konfigurator/REST/logout", null).Result;
				if (response.IsSuccessStatusCode) {
					uploadToMwgMessage.Clear();
					uploadToMwgMessage.AppendText("✔ Logout successful.", Color.Green, true);
				} else {
					string errorMsg = "Error reading from MWG\r\n";
					errorMsg += "URL: " + textBoxMWGuri.Text + "/Konfigurator/REST/logout\r\n";
					errorMsg += "Status: " + response.StatusCode + "\r\n";
					errorMsg += "\r\nMake sure:\r\n";
					errorMsg += " -REST interface is enabled.\r\n";
					errorMsg += " -Allow multiple logins per login-name is enabled.\r\n";
					errorMsg += " -User is assigned to a role that is REST-Interface accessible.\r\n";
					errorMsg += " -Username and password are correct.\r\n";
					MessageBox.Show(errorMsg, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return true;
			}
		}
	}
}
