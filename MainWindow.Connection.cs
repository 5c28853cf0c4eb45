/*
 * Signs the user in to Exchange Web Services through MSAL with a username and password, then
 * builds an EWS client from the resulting OAuth token and reads the mailbox info. The click
 * handler builds the public client application and makes the first token request, and Reconnect
 * then uses that application's cached account to get a fresh token and replace any previous
 * client. Reconnect needs publicClientApplication and ewsUrl to be set, so the click handler must
 * run before it.
 */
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
        /// <summary>
        /// Replaced on each Reconnect, which disposes the old instance first.
        /// </summary>
        private IEWSClient Client;
        private IPublicClientApplication publicClientApplication;
        private OAuthNetworkCredential credential;
        private string ewsUrl;
        private ExchangeMailboxInfo mailboxInfo;

        private void connectButton_Click(object sender, EventArgs e)
        {
            try
            {
                ewsUrl = Settings.Default.EwsUrl;
                publicClientApplication = PublicClientApplicationBuilder.Create(Settings.Default.ClientId)
                    .WithAuthority(Settings.Default.Authority)
                    .WithInstanceDiscovery(false)
                    .Build();
                // The returned token is not kept; the call fills MSAL's token cache, which
                // Reconnect reads through GetAccountsAsync. Blocking on the task holds the UI
                // thread until sign-in ends.
                publicClientApplication.AcquireTokenByUsernamePassword(new[] { "https://outlook.office.com/EWS.AccessAsUser.All" }, emailAddressTextBox.Text, passwordTextBox.Text)
                    .ExecuteAsync().GetAwaiter().GetResult();
                Reconnect();
                // Reconnect rethrows its errors, so any failure lands in the catch below and its
                // message is shown instead.
                statusLabel.Text = mailboxInfo.MailboxUri;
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
                // With no cached account, FirstOrDefault yields null and the silent request fails,
                // and that failure goes to the caller.
                var accounts = publicClientApplication.GetAccountsAsync().Result;
                // WithForceRefresh bypasses any cached access token, so each reconnect gets a new
                // one.
                var result = publicClientApplication.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).WithForceRefresh(true).ExecuteAsync().Result;
                credential = new OAuthNetworkCredential(result.AccessToken);

                if (credential != null)
                {
                    Client = EWSClient.GetEWSClient(ewsUrl, credential);
                }
                else
                {
                    Client = EWSClient.GetEWSClient(ewsUrl, emailAddressTextBox.Text, passwordTextBox.Text);
                }
                Client.UseSlashAsFolderSeparator = true;
                mailboxInfo = Client.GetMailboxInfo(emailAddressTextBox.Text);
            }
            catch
            {
                // The caller reports the reconnection failure
                throw;
            }
        }
    }
}
