/*
 * A base dialog for entering a remote server's address, port, login and optional proxy settings,
 * and for testing them with a live connection. Derived forms hook in through the virtual On*
 * methods, which the button, closing and key handlers call. SetVbServerDetails and
 * GetVbServerDetails copy a details object into and out of the controls, and IsChanged compares
 * the two. TestConnection checks the inputs on the UI thread, then DoConnection connects, logs in
 * and checks permissions on a worker thread. The result comes back through a ConnectionResult
 * callback that is marshalled to the UI thread, and the _connection field is shared with that
 * worker until Disconnect closes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;

using Telveria.Protocol.vbServer;
using Telveria.Protocol.vbServer.IF;
using Telveria.Common.Defines;
using Telveria.vbServerManager.UI;

namespace Telveria.vbServerManager
{
	internal partial class FormvbServerBase : Form
	{
		#region properties

		/// <summary>
		/// Callback that receives the outcome of a connection test; TestConnection and DoConnection
		/// only invoke it on the UI thread.
		/// </summary>
		protected delegate void ConnectionResult(bool success);

		#endregion

		#region members

		/// <summary>
		/// The live connection. DoConnection replaces it on the worker thread, and Disconnect
		/// closes it and sets it to null.
		/// </summary>
		private vbServervbAgentIF _connection;

		#endregion

		#region methods

		public FormvbServerBase(vbServervbAgentIF connection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_connection = connection;
		}

		protected virtual void OnActioned()
		{
		}
		/// <summary>
		/// The default cancel handling closes the form with a Cancel result; derived forms may
		/// override it to add checks first.
		/// </summary>
		protected virtual void OnCancelled()
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		/// <summary>
		/// Returning false vetoes closing the form (see FormvbServerBase_FormClosing).
		/// </summary>
		protected virtual Boolean OnExiting()
		{
			return true;
		}
		protected virtual void OnChanged()
		{
		}
		/// <summary>
		/// Returning true suppresses the key press in FormvbServerBase_KeyUp.
		/// </summary>
		protected virtual Boolean OnKey(Keys keyCode)
		{
			return false;
		}

		protected void SetVbServerDetails( vbServerDetails vbServerInfo )
		{
			TBName.Text = vbServerInfo.Name;

			TBIPAddress.Text = vbServerInfo.IPAddress;
			TBPort.Text      = vbServerInfo.Port.ToString();
			TBUsername.Text  = vbServerInfo.Username;
			TBPassword.Text  = vbServerInfo.Password;

			CBProxyEnable.Checked = vbServerInfo.ProxyEnable;
			TBProxyIPAddress.Text = vbServerInfo.ProxyIPAddress;
			TBProxyPort.Text      = vbServerInfo.ProxyPort.ToString();
			TBProxyUsername.Text  = vbServerInfo.ProxyUsername;
			TBProxyPassword.Text  = vbServerInfo.ProxyPassword;
			// The proxy type is selected by its display text, which must match an item in the
			// combo box.
			CBProxyType.Text      = vbServerInfo.ProxyTypeString;
		}
		protected void GetVbServerDetails( ref vbServerDetails vbServerInfo )
		{
			vbServerInfo.Enable = true;
			vbServerInfo.Name = TBName.Text;
			vbServerInfo.IPAddress = TBIPAddress.Text;
			try
			{
				// Empty or non-numeric text makes Convert throw, and the catch then leaves the
				// port already held in vbServerInfo unchanged.
				vbServerInfo.Port = (UInt32)Convert.ToInt32( TBPort.Text );
			}
			catch
			{
			}
			vbServerInfo.Username = TBUsername.Text;
			vbServerInfo.Password = TBPassword.Text;


			vbServerInfo.ProxyEnable = CBProxyEnable.Checked;
			vbServerInfo.ProxyIPAddress = TBProxyIPAddress.Text;
			try
			{
				vbServerInfo.ProxyPort = (UInt32)Convert.ToInt32( TBProxyPort.Text );
			}
			catch
			{
			}
			vbServerInfo.ProxyUsername = TBProxyUsername.Text;
			vbServerInfo.ProxyPassword = TBProxyPassword.Text;
			// The enum value is taken from the item's position, so the combo box items must be
			// listed in the same order as ProxyServerType.
			vbServerInfo.ProxyType     = (ProxyServerType)CBProxyType.SelectedIndex;
		}

		/// <summary>
		/// Gives the name as currently typed, not the saved value.
		/// </summary>
		protected String ServerName
		{
			get
			{
				return TBName.Text;
			}
		}

		protected void SetActionText( String actionText )
		{
			btnOk.Text = actionText;
		}

		/// <summary>
		/// Runs on a worker thread, so every read or write of a control goes through Invoke. On
		/// success the connection is left open and the callback gets true; every failure path calls
		/// Disconnect and then reports false.
		/// </summary>
		private void DoConnection( ConnectionResult connectionResult )
		{
			bool result;

			ProxyServerType selectedType;

			vbServerMessageInfo[] vbServerMessages;

			String missingPermissions;

			String theErrorMsg;

			TestingConnectionDialog dlg = new TestingConnectionDialog();

			DialogResult dialogResult = DialogResult.OK;

			// BeginInvoke queues the modal progress dialog on the UI thread without blocking this
			// worker. Cancelling it closes the connection, which makes the pending call below
			// fail.
			this.BeginInvoke( new MethodInvoker( () =>
				{
					dialogResult = dlg.ShowDialog();

					if( dialogResult == DialogResult.Cancel )
					{
						Disconnect();
					}
				} ) );

			// Each test builds a fresh XML-format connection, replacing whatever object was held
			// before.
			_connection = new vbServervbAgentIF(vbServerFormat.vbSERVER_FORMAT_XML);

			try
			{
				String address = String.Empty, proxyAddress = String.Empty, proxyUsername = String.Empty, proxyPassword = String.Empty;
				String username = String.Empty, password = String.Empty;
				bool proxyEnabled = false;

				this.Invoke( new MethodInvoker( () =>
					{
						proxyEnabled  = CBProxyEnable.Checked;
						address       = TBIPAddress.Text + ":" + TBPort.Text;
						proxyAddress  = TBProxyIPAddress.Text + ":" + TBProxyPort.Text;
						proxyUsername = TBProxyUsername.Text;
						proxyPassword = TBProxyPassword.Text;
						username      = TBUsername.Text;
						password      = TBPassword.Text;
					} ) );

				if( proxyEnabled )
				{
					String proxyType = String.Empty;

					this.Invoke( new MethodInvoker( () =>
						{
							proxyType = CBProxyType.Text;
						} ) );

					selectedType = GetProxyType( proxyType );

					result = ((vbServerVBIF)_connection).connect(address,
															 proxyAddress, selectedType,
															 proxyUsername, proxyPassword);
				}
				else
				{
					result = ((vbServerVBIF)_connection).connect(address);
				}

				if (result)
				{
					// Information may return null, and in that case the window title shows only
					// the plain server label.
					var serverInfo = ((vbServerVBIF)_connection).Information();

					this.Invoke( new MethodInvoker( () =>
						{
							if( serverInfo == null )
							{
								Text = String.Format("{0}", "Remote Comms");
							}
							else
							{
								Text = String.Format("{0} (v{1}) (Protocol {2})", "Remote Comms",
														serverInfo.vbServerVersion, serverInfo.ProtocolVersion);
							}
						} ) );

					result = ((vbServerVBIF)_connection).Login(vbServerConfig.SerialNumber, vbServerConfig.UnitType,
																vbServerConfig.ProductVersion,
																vbServerConfig.XmlVersion,
																username, password, out vbServerMessages);

					if (result)
					{
						// Each command that is not permitted appends ", Name". With SiteList and
						// RecordList missing the text is ", SiteList, RecordList", and
						// Substring(2) later trims it to "SiteList, RecordList". Staying null
						// means all five commands are allowed.
						missingPermissions = null;

						if( !((vbServerPermissionIF)_connection).ValidCommand(vbServerType.vbSERVER_TYPE_SITELIST) )
						{
							missingPermissions += ", SiteList";
						}
						if( !((vbServerPermissionIF)_connection).ValidCommand(vbServerType.vbSERVER_TYPE_FOLDERLIST) )
						{
							missingPermissions += ", FolderList";
						}
						if( !((vbServerPermissionIF)_connection).ValidCommand(vbServerType.vbSERVER_TYPE_FOLDERSEND) )
						{
							missingPermissions += ", FolderSend";
						}
						if( !((vbServerPermissionIF)_connection).ValidCommand(vbServerType.vbSERVER_TYPE_RECORDLIST) )
						{
							missingPermissions += ", RecordList";
						}
						if( !((vbServerPermissionIF)_connection).ValidCommand(vbServerType.vbSERVER_TYPE_RECORDRECEIVE) )
						{
							missingPermissions += ", RecordReceive";
						}

						if( missingPermissions == null )
						{
							this.Invoke( new MethodInvoker( () =>
								{
									dlg.Close();
									dlg.Dispose();

									// Reports success only if the user did not cancel the progress
									// dialog while the login was running.
									connectionResult( dialogResult != DialogResult.Cancel);
								} ) );
							
							return;
						}

						theErrorMsg = "Successful login, but the account does NOT have enough access to be used by Ascent\nPermission Missing: " + missingPermissions.Substring(2);
					}
					else
					{
						theErrorMsg = "Failed to login to Remote Comms Server\n" + ((vbServerVBIF)_connection).LastError;
					}
				}
				else
				{
					theErrorMsg = "Failed to connect to Remote Comms Server\n" + ((vbServerVBIF)_connection).LastError;
				}

				Disconnect();
			}
			catch (Exception ex)
			{
				// Any exception from connecting, logging in or checking permissions is turned into
				// a message here.
				theErrorMsg = "Failed to talk to Remote Comms Server\n" + ex.Message;

				Disconnect();
			}

			if( theErrorMsg != null )
			{
				this.Invoke( new MethodInvoker( () =>
					{
						dlg.Close();
						dlg.Dispose();

						// A cancelled test shows no error box, but the callback below is still
						// told false.
						if( dialogResult != DialogResult.Cancel )
						{
							MessageBox.Show(this, theErrorMsg);
						}
					} ) );	
			}

			this.Invoke( new MethodInvoker( () => connectionResult( false ) ) );
		}

		/// <summary>
		/// Maps the combo box text to an enum value. "SOCK v5" and "SOCK v4" give the SOCKS types;
		/// any other text, including empty text, gives HTTP.
		/// </summary>
		private ProxyServerType GetProxyType( string proxyType )
		{
			var selectedType = ProxyServerType.vbSERVER_PROXYTYPE_HTTP;

			switch( proxyType )
			{
				case "SOCK v5":
					selectedType = ProxyServerType.vbSERVER_PROXYTYPE_SOCKSv5;
					break;

				case "SOCK v4":
					selectedType = ProxyServerType.vbSERVER_PROXYTYPE_SOCKSv4;
					break;
			}

			return selectedType;
		}

		protected void Disconnect()
		{
			if( _connection != null )
			{
				((vbServerVBIF)_connection).Close();
				_connection = null;
			}
		}

		/// <summary>
		/// Each failed check shows a message and calls the callback with false right away, on the
		/// calling thread. Only when every field passes does the callback come later, from
		/// DoConnection.
		/// </summary>
		protected void TestConnection( ConnectionResult connectionResult )
		{
			if (TBName.Text.Length <= 0)
			{
				MessageBox.Show(this, "Please enter the name of the vbServer");
				connectionResult( false );
				return;
			}
			if (TBIPAddress.Text.Length <= 0)
			{
				MessageBox.Show(this, "Please enter a vbServer Address");
				connectionResult( false );
				return;
			}

			if (TBUsername.Text.Length <= 0) 
			{
				MessageBox.Show(this, "Please enter a username");
				connectionResult( false );
				return;
			}
			if (TBPassword.Text.Length <= 0)
			{
				MessageBox.Show(this, "Please enter a password");
				connectionResult( false );
				return;
			}

			try
			{
				Convert.ToInt32(TBPort.Text);
			}
			catch
			{

				MessageBox.Show(this, "Please enter a valid port");
				connectionResult( false );
				return;
			}


			if( CBProxyEnable.Checked )
			{
				if (TBProxyIPAddress.Text.Length <= 0) 
				{
					MessageBox.Show(this, "Please enter a proxy Address");
					connectionResult( false );
					return;
				}
				try
				{
					Convert.ToInt32(TBProxyPort.Text);
				}
				catch
				{
					MessageBox.Show(this, "Please enter a valid port");
					connectionResult( false );
					return;
				}
			
				// Proxy credentials are required only for the SOCKS types; HTTP proxies may leave
				// them blank.
				if( GetProxyType( CBProxyType.Text ) != ProxyServerType.vbSERVER_PROXYTYPE_HTTP )
				{
					if (TBProxyUsername.Text.Length <= 0)
					{
						MessageBox.Show(this, "Please enter a proxy username");
						connectionResult( false );
						return;
					}
					if (TBProxyPassword.Text.Length <= 0)
					{
						MessageBox.Show(this, "Please enter a proxy password");
						connectionResult( false );
						return;
					}
				}
			}

			// The connection and login may block, so they run off the UI thread to keep the form
			// responsive while the progress dialog is shown.
			var thread = new Thread( () => DoConnection( connectionResult ) );

			thread.Start();
		}

		#endregion

		#region controls

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnActioned();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			OnCancelled();
		}

		private void BtnTestConnection_Click(object sender, EventArgs e)
		{
			TestConnection( TestConnectionResult );
		}

		private void TestConnectionResult( Boolean success )
		{
			// Failures need no message here because DoConnection or TestConnection has already
			// shown one.
			if( success )
			{
				MessageBox.Show( this, "Remote Comms connection successful" );
			}
		}

		private void FormvbServerBase_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The connection is closed before the derived form is asked, so it is closed even when
			// OnExiting cancels the close.
			Disconnect();

			if( !OnExiting() )
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Enables the proxy fields only when the proxy is turned on, then lets the derived form
		/// react and refreshes the button states.
		/// </summary>
		private void CBProxyEnable_CheckedChanged(object sender, EventArgs e)
		{
			TBProxyIPAddress.Enabled = CBProxyEnable.Checked;
			TBProxyPort.Enabled      = CBProxyEnable.Checked;
			CBProxyType.Enabled      = CBProxyEnable.Checked;
			TBProxyUsername.Enabled  = CBProxyEnable.Checked;
			TBProxyPassword.Enabled  = CBProxyEnable.Checked;

			BtnTestConnectionProxy.Enabled = CBProxyEnable.Checked;

			OnChanged();
			UpdateControls();
		}

		private void TBName_TextChanged(object sender, EventArgs e)
		{
			OnChanged();
			UpdateControls();
		}

		private void FormvbServerBase_KeyUp(object sender, KeyEventArgs e)
		{
			if( OnKey( e.KeyCode ) )
			{
				e.SuppressKeyPress = true;
			}
		}

		#endregion

		#region detect changes

		/// <summary>
		/// Returns true when the values differ, ignoring case. Two null or empty values count as
		/// equal, so "Server1" against "server1" gives false, and null against "x" gives true.
		/// </summary>
		private Boolean check(String data, String text)
		{
			if ((data == null) || (data.Length == 0))
			{
				if ((text == null) || (text.Length == 0))
				{
					return false;
				}
			}

			if (String.Compare(data, text, true) == 0)
			{
				return false;
			}


			return true;
		}

		/// <summary>
		/// Compares the port numbers as text, so port 8080 against the typed text "08080" counts as
		/// a change.
		/// </summary>
		protected Boolean IsChanged(vbServerDetails vbServerInfo)
		{
			Boolean isChanged = false;

			if (check(vbServerInfo.Name, TBName.Text))
			{
				isChanged = true;
			}

			if (check(vbServerInfo.IPAddress, TBIPAddress.Text))
			{
				isChanged = true;
			}
			if (check(vbServerInfo.Port.ToString(), TBPort.Text))
			{
				isChanged = true;
			}

			if (check(vbServerInfo.Username, TBUsername.Text))
			{
				isChanged = true;
			}
			if (check(vbServerInfo.Password, TBPassword.Text))
			{
				isChanged = true;
			}

			if (vbServerInfo.ProxyEnable != CBProxyEnable.Checked)
			{
				isChanged = true;
			}
			if (check(vbServerInfo.ProxyIPAddress, TBProxyIPAddress.Text))
			{
				isChanged = true;
			}
			if (check(vbServerInfo.ProxyPort.ToString(), TBProxyPort.Text))
			{
				isChanged = true;
			}
			if (check(vbServerInfo.ProxyUsername, TBProxyUsername.Text))
			{
				isChanged = true;
			}
			if (check(vbServerInfo.ProxyPassword, TBProxyPassword.Text))
			{
				isChanged = true;
			}

			return isChanged;
		}

		/// <summary>
		/// The direct test button needs a name, an address, a non-zero numeric port, a username and
		/// a password; for example, port "0" or "abc" disables it.
		/// </summary>
		protected void UpdateControls()
		{
			var enableRAS = true;

			if (TBName.Text.Length == 0)
			{
				enableRAS = false;
			}
			if (TBIPAddress.Text.Length == 0)
			{
				enableRAS = false;
			}
			try
			{
				if( Convert.ToInt32(TBPort.Text) == 0 )
				{
					enableRAS = false;
				}
			}
			catch
			{
				enableRAS = false;
			}
			if (TBUsername.Text.Length == 0)
			{
				enableRAS = false;
			}
			if (TBPassword.Text.Length == 0)
			{
				enableRAS = false;
			}

			BtnTestConnection.Enabled = enableRAS;

			// The proxy test button is considered only when the direct fields are valid. It then
			// needs the proxy turned on, a proxy address, a non-zero proxy port and, for the SOCKS
			// types, proxy credentials.
			if (enableRAS)
			{
				enableRAS = CBProxyEnable.Checked;

				if (TBProxyIPAddress.Text.Length == 0)
				{
					enableRAS = false;
				}
				if (TBIPAddress.Text.Length == 0)
				{
					enableRAS = false;
				}
				try
				{
					if( Convert.ToInt32(TBProxyPort.Text) == 0 )
					{
						enableRAS = false;
					}
				}
				catch
				{
					enableRAS = false;
				}

				if( GetProxyType( CBProxyType.Text ) != ProxyServerType.vbSERVER_PROXYTYPE_HTTP )
				{
					if (TBProxyUsername.Text.Length == 0)
					{
						enableRAS = false;
					}
					if (TBProxyPassword.Text.Length == 0)
					{
						enableRAS = false;
					}
				}
			}
			BtnTestConnectionProxy.Enabled = enableRAS;
		}

		#endregion
	}
}
