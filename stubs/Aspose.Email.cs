// Stand-in for Aspose.Email (a paid library, not used here) and for the Exchange Web Services
// mailbox it talks to: only the namespaces and members that the program uses. A client is refused
// without a usable credential, answers mailbox info for the address it is asked, and refuses use
// once disposed. Nothing here reaches a server.
using System;
using System.Net;

namespace Aspose.Email.Outlook { }

namespace Aspose.Email.Clients.Imap { }

namespace Aspose.Email.Clients
{
    public class OAuthNetworkCredential : NetworkCredential
    {
        internal readonly string AccessToken;

        public OAuthNetworkCredential(string accessToken)
        {
            AccessToken = accessToken;
        }
    }
}

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeMailboxInfo
    {
        public string MailboxUri { get; internal set; }
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient : IDisposable
    {
        bool UseSlashAsFolderSeparator { get; set; }

        ExchangeMailboxInfo GetMailboxInfo(string mailboxAddress);
    }

    public static class EWSClient
    {
        public static IEWSClient GetEWSClient(string mailboxUri, OAuthNetworkCredential credentials)
        {
            if (string.IsNullOrEmpty(credentials?.AccessToken))
                throw new ArgumentException("The credential holds no access token.", nameof(credentials));
            return new Client(mailboxUri);
        }

        public static IEWSClient GetEWSClient(string mailboxUri, string username, string password)
        {
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                throw new ArgumentException("A user name and a password are required.");
            return new Client(mailboxUri);
        }

        private sealed class Client : IEWSClient
        {
            private readonly string mailboxUri;
            private bool disposed;
            private bool useSlashAsFolderSeparator;

            public Client(string mailboxUri)
            {
                this.mailboxUri = mailboxUri;
            }

            public bool UseSlashAsFolderSeparator
            {
                get { CheckNotDisposed(); return useSlashAsFolderSeparator; }
                set { CheckNotDisposed(); useSlashAsFolderSeparator = value; }
            }

            public ExchangeMailboxInfo GetMailboxInfo(string mailboxAddress)
            {
                CheckNotDisposed();
                return new ExchangeMailboxInfo { MailboxUri = mailboxUri.TrimEnd('/') + "/" + mailboxAddress };
            }

            public void Dispose()
            {
                disposed = true;
            }

            private void CheckNotDisposed()
            {
                if (disposed)
                    throw new ObjectDisposedException(nameof(IEWSClient));
            }
        }
    }
}
