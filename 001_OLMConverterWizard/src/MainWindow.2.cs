using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.XPath;
using System.Windows.Forms.VisualStyles;
using System.Linq;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients;
using System.Collections.Concurrent;
using Microsoft.Identity.Client;
using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Tar;
using OLMConverterWizard.Properties;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        private IEWSClient Client;
        private IPublicClientApplication cc06b1f680dcba510e76ee6a384d0226f;
        private OAuthNetworkCredential c30f08873345432c8f4be2fbb816c499b;
        private string cf0a49dc22611a8ddf6783b837a12d08c;
        private ExchangeMailboxInfo c69e53296373ae4f7fe572420fb0b9211;

        private void connectButton_Click(object sender, EventArgs e)
        {
            try
            {
                cf0a49dc22611a8ddf6783b837a12d08c = Settings.Default.EwsUrl;
                cc06b1f680dcba510e76ee6a384d0226f = PublicClientApplicationBuilder.Create(Settings.Default.ClientId)
                    .WithAuthority(Settings.Default.Authority)
                    .WithInstanceDiscovery(false)
                    .Build();
                cc06b1f680dcba510e76ee6a384d0226f.AcquireTokenByUsernamePassword(new[] { "https://outlook.office.com/EWS.AccessAsUser.All" }, ce6e6c994328389bcd08aaa54d04f072b.Text, c2945b2804c116e74151cadae02f6697f.Text)
                    .ExecuteAsync().GetAwaiter().GetResult();
                Reconnect();
                statusLabel.Text = c69e53296373ae4f7fe572420fb0b9211.MailboxUri;
            }
            catch (Exception ex)
            {
                statusLabel.Text = ex.Message;
            }
        }

        private void Reconnect()
        {
            try
            {
                // Dispose the existing client
                if (Client != null)
                {
                    // The old client is released before a new one is built, so Client may point to
                    // a disposed object if the later steps fail.
                    Client.Dispose();
                }
            }
            catch
            {
                // If disposal fails, we'll still continue with a new client
            }

            // Acquire new token and credentials
            try
            {
                string[] scopes = new string[] { "https://outlook.office.com/EWS.AccessAsUser.All" };
                var accounts = cc06b1f680dcba510e76ee6a384d0226f.GetAccountsAsync().Result;
                // Force refresh makes the token service issue a new access token even if the
                // cached one has not expired. Blocking on Result runs on the UI thread, and any
                // exception here, such as no cached account, leaves Client disposed.
                var result = cc06b1f680dcba510e76ee6a384d0226f.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).WithForceRefresh(true).ExecuteAsync().Result;
                string token = result.AccessToken;
                c30f08873345432c8f4be2fbb816c499b = new OAuthNetworkCredential(token);

                // A freshly constructed credential is never null here, so the token path always
                // runs.
                if (c30f08873345432c8f4be2fbb816c499b != null)
                {
                    Client = EWSClient.GetEWSClient(cf0a49dc22611a8ddf6783b837a12d08c, c30f08873345432c8f4be2fbb816c499b);
                }
                else
                {
                    Client = EWSClient.GetEWSClient(cf0a49dc22611a8ddf6783b837a12d08c, ce6e6c994328389bcd08aaa54d04f072b.Text, c2945b2804c116e74151cadae02f6697f.Text);
                }
                // Folder paths later in the code must then use slashes.
                Client.UseSlashAsFolderSeparator = true;
                c69e53296373ae4f7fe572420fb0b9211 = Client.GetMailboxInfo(ce6e6c994328389bcd08aaa54d04f072b.Text);
            }
            catch
            {
                // The caller reports the reconnection failure
                throw;
            }
        }
    }
}
