using System;
using System.Collections;
using System.Configuration.Install;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ZaldaNor.Tests.Dialogs;

namespace ZaldaNor.Tests
{
    /// <summary>The jobs of the cash-register client, through its own forms as the main window opens them.</summary>
    public class JobTests
    {
        static Host HostWithItems(string dir)
        {
            Host host = new Host(Path.Combine(dir, "items.db"));
            host.InsertItem("Mleko 1l", "lit", 120m, "8600010", "Е");
            host.InsertItem("Hleb beli", "kom", 89.90m, "8600001", "Ђ");
            return host;
        }

        [Fact]
        public void SearchAndPickItemOntoReceipt()
        {
            int rowsFound = -1;
            using (Esir2Client client = new Esir2Client(HostWithItems(TempFolder())))
            {
                client.Show();
                Answer(("ItemList", f =>
                {
                    Find<TextBox>(f, "tbPretraga").Text = "HLEB";
                    rowsFound = Find<DataGridView>(f, "dataGridView1").Rows.Count;
                    Click(f, "btnSelectCurrent");
                    f.Close();
                }),
                ("Item2Receipt", f =>
                {
                    // An empty count is refused with a message, as one of zero is.
                    Find<Control>(f, "tbCount").Text = "";
                    Click(f, "btnSave");
                    Find<Control>(f, "tbCount").Text = "2";
                    Click(f, "btnSave");
                }),
                ("MessageBoxForm", f => f.Close()));
                Click(client, "btnItems");

                Assert.Equal(1, rowsFound);
                Assert.Equal(179.80m, client.Total);
            }
        }

        [Fact]
        public void AddEditDeleteItem()
        {
            Host host = new Host(Path.Combine(TempFolder(), "items.db"));
            DataTable added = null, edited = null, deleted = null;
            using (Esir2Client client = new Esir2Client(host))
            {
                client.Show();
                Answer(("ItemList", f =>
                {
                    Click(f, "btnInsert"); host.GetItems(null, ref added);
                    Click(f, "btnUpdate"); host.GetItems(null, ref edited);
                    Click(f, "btnDelete"); host.GetItems(null, ref deleted);
                    f.Close();
                }),
                ("ItemEdit", f =>
                {
                    Find<TextBox>(f, "tbName").Text = "Sok";
                    Find<TextBox>(f, "tbGtin").Text = "8600020";
                    Find<Control>(f, "tbPrice").Text = "150";
                    Click(f, "btnSave");
                }),
                ("ItemEdit", f =>
                {
                    Find<TextBox>(f, "tbName").Text = "Sok od jabuke";
                    Find<Control>(f, "tbPrice").Text = "160";
                    Click(f, "btnSave");
                }));
                Click(client, "btnItems");
            }

            Assert.Equal(new object[] { "Sok", "kom", "8600020", 150m, "Ђ" }, Row(added.Rows[0]));
            Assert.Equal(new object[] { "Sok od jabuke", "kom", "8600020", 160m, "Ђ" }, Row(edited.Rows[0]));
            Assert.Empty(deleted.Rows);
        }

        static object[] Row(DataRow r)
        {
            return new object[] { r["name"], r["measureUnit"], r["gtin"], Convert.ToDecimal(r["price"]), r["Label"] };
        }

        [Fact]
        public void ExportAndImportItems()
        {
            string dir = TempFolder();
            string file = Path.Combine(dir, "items.txt");
            using (Esir2Client client = new Esir2Client(HostWithItems(dir)))
            {
                client.Show();
                Answer(("ItemList", f => { Click(f, "btnExport"); f.Close(); }),
                    ("DialogForm", f => ChooseFile(f, file)),
                    ("MessageBoxForm", f => f.Close()));
                Click(client, "btnItems");
            }

            // A row with no price is listed in a message, and the other rows are imported.
            File.AppendAllText(file, "Sok\tkom\t8600020\t\tЂ" + Environment.NewLine);
            bool prijavljen = false;
            Host other = new Host(Path.Combine(TempFolder(), "items.db"));
            using (Esir2Client client = new Esir2Client(other))
            {
                client.Show();
                Answer(("ItemList", f => { Click(f, "btnImport"); f.Close(); }),
                    ("DialogForm", f => ChooseFile(f, file)),
                    ("MessageBoxForm", f => { prijavljen = true; f.Close(); }));
                Click(client, "btnItems");
            }
            Assert.True(prijavljen);
            DataTable imported = null;
            other.GetItems(null, ref imported);
            Assert.Equal(2, imported.Rows.Count);
            Assert.Equal(new object[] { "Hleb beli", "kom", "8600001", 89.90m, "Ђ" }, Row(imported.Select("gtin = '8600001'")[0]));
        }

        [Fact]
        public void SplitPaymentAndFiscalize()
        {
            string lpfr = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lpfr");
            if (Directory.Exists(lpfr))
                Directory.Delete(lpfr, true);
            using (Esir2Client client = new Esir2Client(HostWithItems(TempFolder())))
            {
                client.Show();
                client.InsertReceiptItem(new ReceiptItem("Mleko 1l", "lit", "8600010", "Е", 120m, 1) { Count = 2 });
                Answer(("ItemPayment", f =>
                {
                    ComboBox type = Find<ComboBox>(f, "cbPaymentType");
                    type.Text = "Gotovina (Cash)";
                    Find<Control>(f, "tbTotal").Text = "200";
                    Click(f, "btnAdd");
                    type.Text = "Kartica (Card)";
                    Find<Control>(f, "tbTotal").Text = "40";
                    Click(f, "btnAdd");
                    Click(f, "btnFiscalize");
                }),
                ("MessageBoxForm", f => f.Close()));
                Click(client, "btnPayment");

                // The fiscalized receipt is recorded by the fiscal host and a new one starts.
                Assert.Equal(0m, client.Total);
            }
            string recorded = File.ReadAllText(Path.Combine(lpfr, "1.json"));
            Assert.Contains("\"paymentType\": \"Cash\",\n      \"amount\": 200", recorded.Replace("\r\n", "\n"));
            Assert.Contains("\"paymentType\": \"Card\",\n      \"amount\": 40", recorded.Replace("\r\n", "\n"));
            Assert.Contains("\"totalAmount\": 240", recorded);
        }

        [Fact]
        public void PaymentOverWhatIsLeftIsRefusedAndNothingFiscalizedUntilPaid()
        {
            int rows = -1;
            string offered = null;
            DialogResult result = DialogResult.None;
            using (Esir2Client client = new Esir2Client(HostWithItems(TempFolder())))
            {
                client.Show();
                client.InsertReceiptItem(new ReceiptItem("Hleb beli", "kom", "8600001", "Ђ", 89.90m, 2) { Count = 1 });
                Answer(("ItemPayment", f =>
                {
                    // An empty amount is refused with a message, as one of zero is.
                    Find<Control>(f, "tbTotal").Text = "";
                    Click(f, "btnAdd");
                    Find<Control>(f, "tbTotal").Text = "100";
                    Click(f, "btnAdd");
                    rows = Find<DataGridView>(f, "dataGridViewPayment").Rows.Count;
                    offered = Find<Control>(f, "tbTotal").Text;
                    Click(f, "btnFiscalize");
                    result = f.DialogResult;
                    f.Close();
                }),
                ("MessageBoxForm", f => f.Close()),
                ("MessageBoxForm", f => f.Close()),
                ("MessageBoxForm", f => f.Close()));
                Click(client, "btnPayment");

                Assert.Equal(0, rows);
                Assert.Equal(89.90m.ToString("N2"), offered);
                Assert.NotEqual(DialogResult.OK, result);
                Assert.Equal(89.90m, client.Total);
            }
        }

        /// <summary>Runs the setup hooks as the installer host (InstallUtil) does.</summary>
        class Setup : ESIRInstaller
        {
            // Mono's InstallContext does not parse "/name=value" as the framework does, so the
            // parameters are set as the host would hand them on.
            public Setup(params string[] parameters)
            {
                Context = new InstallContext();
                for (int i = 0; i < parameters.Length; i += 2)
                    Context.Parameters[parameters[i]] = parameters[i + 1];
            }
            public void Committed() { OnCommitted(new Hashtable()); }
            public void AfterUninstall() { OnAfterUninstall(new Hashtable()); }
        }

        [Fact]
        public void InstallerMergesSettingsAndCleansUp()
        {
            string dir = TempFolder();
            string setup = Path.Combine(dir, "Albeno.Pos.ESIRAgent.setup");
            File.WriteAllText(setup, "<settings><setup languageId=\"\" lpfrPath=\"\" licenceActivationPath=\"x\" deviceName=\"\" /></settings>");
            string licences = Path.Combine(dir, "data", "ZaldaNor");
            Directory.CreateDirectory(licences);
            File.WriteAllText(Path.Combine(licences, "ZaldaNor.license"), "");
            File.WriteAllText(Path.Combine(licences, "ZaldaNor.registrationkey"), "");
            string cwd = Environment.CurrentDirectory;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(dir, "data"));
            // Mono has no common desktop folder (""), so the shortcut lands in the current directory.
            Environment.CurrentDirectory = dir;
            try
            {
                new Setup("targetdir", dir, "lpfr", "1", "zemlja", "1", "udn", "Kasa 1", "albevik", "1").Committed();
                XmlElement e = (XmlElement)new XmlDocument { InnerXml = File.ReadAllText(setup) }.GetElementsByTagName("setup")[0];
                Assert.Equal("sr-Cyrl-RS", e.GetAttribute("languageId"));
                Assert.Equal("c:\\Program Files (x86)\\Albeno\\Albeno-PFR\\", e.GetAttribute("lpfrPath"));
                Assert.Equal("", e.GetAttribute("licenceActivationPath"));
                Assert.Equal("60", e.GetAttribute("deleteOldInvoices"));
                Assert.Equal("Kasa 1", e.GetAttribute("deviceName"));
                Assert.Equal("1", e.GetAttribute("isLimitedPaymentTypes"));
                Assert.Contains("Path=" + Path.Combine(dir, "ZaldaNor.exe"), File.ReadAllText(Path.Combine(dir, "ZaldaNor.lnk")));

                new Setup("targetdir", dir).AfterUninstall();
                Assert.False(File.Exists(Path.Combine(dir, "ZaldaNor.lnk")));
                Assert.Empty(Directory.GetFiles(licences));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
        }
    }
}
