using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MailKit;
using Xunit;

namespace braroNix.Tests
{
    /// <summary>
    /// Debian's dovecot-imapd on 127.0.0.1 (a free high port) with a throwaway configuration under a
    /// temp dir: users "migrate" and "stop" (password "secret") from a passwd-file, plain login
    /// without SSL, maildir homes owned by the dovecot user. Stopped and removed afterwards.
    /// </summary>
    public class Dovecot : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "dovecot-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private string Conf => Path.Combine(Dir, "dovecot.conf");

        public Dovecot()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, "users"), string.Concat(new[] { "migrate", "stop" }.Select(u => $"{u}:{{PLAIN}}secret:dovecot:dovecot::{Dir}/{u}\n")));
            File.WriteAllText(Conf, $@"base_dir = {Dir}/run
state_dir = {Dir}/state
log_path = {Dir}/log
protocols = imap
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
first_valid_uid = 1
mail_location = maildir:~/Maildir
passdb {{
  driver = passwd-file
  args = scheme=PLAIN {Dir}/users
}}
userdb {{
  driver = passwd-file
  args = {Dir}/users
}}
service imap-login {{
  inet_listener imap {{
    port = {Port}
  }}
  inet_listener imaps {{
    port = 0
  }}
}}
");
            Run("chmod", "777 " + Dir);
            Run("/usr/sbin/dovecot", "-c " + Conf);
        }

        private static void Run(string file, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        /// <summary>Another IMAP client (MailKit) signed in as user.</summary>
        public MailKit.Net.Imap.ImapClient Connect(string user)
        {
            var client = new MailKit.Net.Imap.ImapClient();
            client.Connect("127.0.0.1", Port, MailKit.Security.SecureSocketOptions.None);
            client.Authenticate(user, "secret");
            return client;
        }

        public void Dispose()
        {
            Run("/usr/sbin/dovecot", "-c " + Conf + " stop");
            Directory.Delete(Dir, true);
        }
    }

    public class ImapTests : IClassFixture<Dovecot>
    {
        private readonly Dovecot server;

        public ImapTests(Dovecot server)
        {
            this.server = server;
        }

        /// <summary>Opens File > Gmail / IMAP with the sample's folders checked and signs in as user.</summary>
        private void OpenMigration(braroNix main, string user, Action<MigrateToGmail> drive)
        {
            foreach (TreeNode node in Ui.Get<TreeView>(main, "tvwTree").Nodes)
            {
                node.Checked = true;
            }
            Ui.WhenShown<IMAPLogin>(d =>
            {
                Ui.Get<TextBox>(d, "txtHost").Text = "127.0.0.1";
                Ui.Get<TextBox>(d, "txtPort").Text = server.Port.ToString();
                Ui.Get<CheckBox>(d, "chkSsl").Checked = false;
                Ui.Get<TextBox>(d, "txtUser").Text = user;
                Ui.Get<TextBox>(d, "txtPassword").Text = "secret";
                Ui.Get<Button>(d, "btnLogin").PerformClick();
            });
            Ui.WhenShown(drive);
            Ui.Click(main, "loadIMAPToCloudToolStripMenuItem");
        }

        [Fact]
        public void MigratesTheCheckedFoldersToTheImapAccount()
        {
            Ui.Run(() =>
            {
                var main = MainWindowTests.OpenSample();
                OpenMigration(main, "migrate", m =>
                {
                    Ui.Get<Button>(m, "cmdProcess").PerformClick();
                    Ui.Until(() => Ui.Get<Button>(m, "cmdProcess").Text == "Completed");
                    Ui.Get<Button>(m, "btnClose").PerformClick();
                });
                main.Close();
            });
            using (var client = server.Connect("migrate"))
            {
                var messages = new Dictionary<string, MimeKit.MimeMessage>();
                foreach (IMailFolder folder in client.GetFolders(client.PersonalNamespaces[0]))
                {
                    folder.Open(FolderAccess.ReadOnly);
                    for (int i = 0; i < folder.Count; i++)
                    {
                        MimeKit.MimeMessage message = folder.GetMessage(i);
                        messages[folder.FullName + ": " + message.Subject] = message;
                    }
                }
                Assert.Equal("dora.lee@example.com", messages["sample.($Inbox): Team lunch on Friday"].From.Mailboxes.Single().Address);
                MimeKit.MimeMessage notes = messages["sample.Projects.2024: Meeting notes Nordlicht"];
                Assert.Equal("notes.txt", notes.Attachments.Single().ContentDisposition.FileName);
                Assert.Contains("sample.Projects.2024: Nordlicht: budget 2024", messages.Keys);
            }
        }

        [Fact]
        public void StopEndsTheRun()
        {
            string status = null;
            Ui.Run(() =>
            {
                var main = MainWindowTests.OpenSample();
                OpenMigration(main, "stop", m =>
                {
                    Button stop = Ui.Get<Button>(m, "btnClose");
                    stop.TextChanged += (s, e) =>
                    {
                        if (stop.Text == "Stop")
                        {
                            stop.PerformClick();
                        }
                    };
                    Ui.Get<Button>(m, "cmdProcess").PerformClick();
                    Ui.Until(() => Ui.Get<Button>(m, "cmdProcess").Text == "Completed");
                    status = m.sourceFileListData.Single().Status;
                    stop.PerformClick();
                });
                main.Close();
            });
            Assert.Equal("Stop", status);
            using (var client = server.Connect("stop"))
            {
                Assert.Equal(new[] { "INBOX" }, client.GetFolders(client.PersonalNamespaces[0]).Select(f => f.FullName));
            }
        }

        [Fact]
        public void LoginRefusesAnEmptyPassword()
        {
            Ui.Run(() =>
            {
                var main = MainWindowTests.OpenSample();
                var messages = Ui.CatchMessages();
                bool stayedOpen = false;
                Ui.WhenShown<IMAPLogin>(d =>
                {
                    Ui.Get<TextBox>(d, "txtHost").Text = "127.0.0.1";
                    Ui.Get<TextBox>(d, "txtPort").Text = server.Port.ToString();
                    Ui.Get<TextBox>(d, "txtUser").Text = "migrate";
                    Ui.Get<Button>(d, "btnLogin").PerformClick();
                    Ui.Until(() => messages.Count > 0);
                    stayedOpen = d.Visible;
                    Ui.Get<Button>(d, "btnCancel").PerformClick();
                });
                Ui.Click(main, "loadIMAPToCloudToolStripMenuItem");
                Assert.True(stayedOpen);
                Assert.Contains("password", messages.Single());
                Assert.Null(main.imap_client);
                main.Close();
            });
        }
    }
}
