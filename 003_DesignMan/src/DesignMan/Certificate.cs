/*
 * A dialog that manages certificates built with BouncyCastle. It shows whether the server has a
 * root certificate, and whether the current user's personal certificate exists on the server and
 * on this machine. Creating a root generates an RSA key and self-signs a CA certificate. It packs
 * both into a password-protected PKCS#12 and passes it to CertificateService. Applying downloads
 * that root PKCS#12 and opens it with the root password typed in the form. It then issues a
 * personal certificate signed by the root key, writes it to the working directory and uploads it.
 * Each button handler ends with ShowStatus, so labels and buttons reflect the server again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Authen;
using Authen.Common;
using Authen.RESTAPI;
using Authen.V2.Service;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace DesignMan
{
    /// <summary>
    /// 数字证书（模拟）：公司根证书和个人证书都以服务器文件保存（CertificateService）。
    /// 根证书不存在时可创建；个人证书由根证书签发，用个人密码保护，保存到本地并上传。
    /// </summary>
    public class Certificate : Form
    {
        /// <summary>
        /// One service instance serves all server calls made by this form.
        /// </summary>
        private readonly CertificateService service = new CertificateService();
        /// <summary>
        /// Shared source of randomness for key generation, serial numbers, signatures and PKCS#12
        /// salts.
        /// </summary>
        private readonly SecureRandom random = new SecureRandom();

        private Label lbRoot;
        private TextBox tbRootPwd;
        private Button btCreateRoot;
        private Label lbPersonal;
        private Button btApply;
        private Button btDownload;
        private Button btClose;

        public Certificate()
        {
            InitializeComponent();
        }

        private void Certificate_Load(object sender, EventArgs e)
        {
            ShowStatus();
        }

        private void ShowStatus()
        {
            // Both lookups are server requests, so the wait cursor covers them.
            using (new WaitCursor())
            {
                FileData root = service.GetRootCertificateInfo();
                lbRoot.Text = root == null ? "服务器上没有根证书。" : string.Format("根证书：{0}（{1:d} 上传）", root.Title, root.DateUploaded);
                // Creating a root is offered only while the server reports none.
                btCreateRoot.Enabled = root == null;

                string certBase = Args.GetCertFileBase();
                FileData personal = service.GetPersonalCertificateInfo(certBase);
                string local = Args.GetCertFileName(certBase);
                lbPersonal.Text = string.Format("个人证书：{0}\n服务器：{1}\n本机：{2}", certBase,
                    personal == null ? "无" : string.Format("{0:d} 上传", personal.DateUploaded),
                    File.Exists(local) ? local : "无");
                // Downloading is offered only when the server holds the user's certificate.
                btDownload.Enabled = personal != null;
            }
        }

        /// <summary>
        /// 创建公司根证书并上传
        /// </summary>
        private void BtCreateRoot_Click(object sender, EventArgs e)
        {
            // The root password protects the new PKCS#12, so an empty one is refused.
            if (tbRootPwd.Text == "")
            {
                MessageBox.Show("请输入根证书密码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                using (new WaitCursor())
                {
                    AsymmetricCipherKeyPair keys = NewKeyPair();
                    X509Name name = new X509Name("CN=SYLENOR Root CA, O=" + Cmds.userInfo.Company);
                    // Subject and issuer are the same name and the certificate is signed with its
                    // own key, making it self-signed; valid for 20 years as a CA.
                    BcCertificate cert = NewCertificate(name, keys.Public, name, keys.Private, 20, true);
                    // A null issuer gives a chain holding only this certificate.
                    byte[] pfx = ToPfx(cert, keys.Private, null, tbRootPwd.Text);
                    FileData fileData = service.CreateRootCertificateInfo();
                    // Exportable keeps the private key exportable from the X509Certificate2 handed
                    // to the service.
                    service.UpdateRootCertificate(fileData, new X509Certificate2(pfx, tbRootPwd.Text, X509KeyStorageFlags.Exportable), tbRootPwd.Text);
                }
                MessageBox.Show("根证书已创建。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("创建根证书失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after success or failure so the form shows the server's current state.
            ShowStatus();
        }

        /// <summary>
        /// 申请个人证书：由根证书签发，保存到本机并上传
        /// </summary>
        private void BtApply_Click(object sender, EventArgs e)
        {
            if (tbRootPwd.Text == "")
            {
                MessageBox.Show("请输入根证书密码，个人证书由根证书签发。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An empty path signals that the root could not be downloaded.
            string rootFile = service.DownloadRootCertificate();
            if (rootFile == string.Empty)
            {
                MessageBox.Show("无法下载根证书。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Pkcs12Store rootStore;
            try
            {
                // Any failure to open the store, including a corrupt file, is reported as a wrong
                // password.
                using (FileStream fs = File.OpenRead(rootFile))
                    rootStore = new Pkcs12Store(fs, tbRootPwd.Text.ToCharArray());
            }
            catch (Exception)
            {
                MessageBox.Show("根证书密码错误。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The downloaded root file is removed whether or not it opened; the store is
                // already held in memory.
                File.Delete(rootFile);
            }

            // The personal password is asked only after the root opened, so cancelling or a
            // mismatch stops before any key is made.
            string pwd = Args.GetUserCertPwd(true);
            if (pwd == "") return;
            try
            {
                using (new WaitCursor())
                {
                    // Takes the first alias holding a private key; if there is none, First throws
                    // and the catch below reports it.
                    string alias = rootStore.Aliases.Cast<string>().First(a => rootStore.IsKeyEntry(a));
                    BcCertificate rootCert = rootStore.GetCertificate(alias).Certificate;
                    AsymmetricKeyParameter rootKey = rootStore.GetKey(alias).Key;

                    var user = Cmds.loginUser.UserProfile.UserBase;
                    AsymmetricCipherKeyPair keys = NewKeyPair();
                    // The two lists are paired by position: CN gets the user name, E the email and
                    // O the company.
                    X509Name name = new X509Name(new[] { X509Name.CN, X509Name.EmailAddress, X509Name.O }.ToList(),
                        new[] { user.User_name, user.Email, Cmds.userInfo.Company }.ToList());
                    // Issued by the root: issuer name is the root's subject and signature uses the
                    // root key; 3 years, not a CA.
                    BcCertificate cert = NewCertificate(name, keys.Public, rootCert.SubjectDN, rootKey, 3, false);

                    string certBase = Args.GetCertFileBase();
                    string certFile = Args.GetCertFileName(certBase);
                    // The local file is written before the upload, so it stays on disk if the
                    // upload throws; its chain also carries the root certificate.
                    File.WriteAllBytes(certFile, ToPfx(cert, keys.Private, rootCert, pwd));
                    service.CreateAndUploadPersonalCertificate(certBase, certFile, user.User_id);
                }
                MessageBox.Show("个人证书已创建并上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("申请个人证书失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowStatus();
        }

        /// <summary>
        /// 下载个人证书到本机
        /// </summary>
        private void BtDownload_Click(object sender, EventArgs e)
        {
            string certBase = Args.GetCertFileBase();
            bool ok;
            using (new WaitCursor())
                ok = service.DownloadPeronalCertificate(certBase, Args.GetCertFileName(certBase));
            // The message reflects only the download result; ShowStatus then re-reads both
            // locations.
            MessageBox.Show(ok ? "个人证书已下载。" : "个人证书下载失败。", "提示", MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            ShowStatus();
        }

        private AsymmetricCipherKeyPair NewKeyPair()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            // Generates RSA keys of 2048 bits.
            generator.Init(new KeyGenerationParameters(random, 2048));
            return generator.GenerateKeyPair();
        }

        private BcCertificate NewCertificate(X509Name subject, AsymmetricKeyParameter publicKey, X509Name issuer, AsymmetricKeyParameter issuerKey, int years, bool isCA)
        {
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            // A random 120-bit probable prime is used as the serial, which is positive and
            // unlikely to repeat.
            generator.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            generator.SetSubjectDN(subject);
            generator.SetIssuerDN(issuer);
            // Backdating by one day keeps a new certificate valid on a machine whose clock runs
            // slightly behind.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(years));
            generator.SetPublicKey(publicKey);
            // Both extensions are critical. A CA may sign certificates and CRLs; a personal
            // certificate gets digital signature and non-repudiation.
            generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(isCA));
            generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(isCA ? KeyUsage.KeyCertSign | KeyUsage.CrlSign : KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            // Signed with SHA-256 and RSA using issuerKey, which is the certificate's own key when
            // creating the root.
            return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", issuerKey, random));
        }

        //PKCS#12（密钥和证书都用 SHA1-3DES 加密，Mono 可以读取）
        private byte[] ToPfx(BcCertificate cert, AsymmetricKeyParameter key, BcCertificate issuer, string pwd)
        {
            Pkcs12Store store = new Pkcs12StoreBuilder()
                .SetKeyAlgorithm(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc)
                .SetCertAlgorithm(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc)
                .Build();
            // Leaf first, then its issuer, as a certificate chain is ordered.
            X509CertificateEntry[] chain = issuer == null
                ? new[] { new X509CertificateEntry(cert) }
                : new[] { new X509CertificateEntry(cert), new X509CertificateEntry(issuer) };
            // The entry always uses the alias "key".
            store.SetKeyEntry("key", new AsymmetricKeyEntry(key), chain);
            using (MemoryStream ms = new MemoryStream())
            {
                // The password both encrypts the entries and protects the file's integrity.
                store.Save(ms, pwd.ToCharArray(), random);
                return ms.ToArray();
            }
        }

        private void InitializeComponent()
        {
            GroupBox gbRoot = new GroupBox { Text = "公司根证书", Location = new Point(12, 12), Size = new Size(460, 110) };
            GroupBox gbPersonal = new GroupBox { Text = "个人证书", Location = new Point(12, 132), Size = new Size(460, 130) };
            this.lbRoot = new Label { Location = new Point(12, 24), Size = new Size(436, 20) };
            Label lbRootPwd = new Label { Text = "根证书密码：", Location = new Point(12, 64), AutoSize = true };
            this.tbRootPwd = new TextBox { Name = "tbRootPwd", Location = new Point(100, 61), Width = 200, PasswordChar = '*' };
            this.btCreateRoot = new Button { Name = "btCreateRoot", Text = "创建根证书", Location = new Point(330, 58), Size = new Size(110, 28), FlatStyle = FlatStyle.Flat };
            this.lbPersonal = new Label { Location = new Point(12, 24), Size = new Size(436, 60) };
            this.btApply = new Button { Name = "btApply", Text = "申请证书", Location = new Point(214, 90), Size = new Size(110, 28), FlatStyle = FlatStyle.Flat };
            this.btDownload = new Button { Name = "btDownload", Text = "下载证书", Location = new Point(330, 90), Size = new Size(110, 28), FlatStyle = FlatStyle.Flat };
            this.btClose = new Button { Name = "btClose", Text = "关 闭", Location = new Point(372, 274), Size = new Size(100, 30), FlatStyle = FlatStyle.Flat, DialogResult = DialogResult.Cancel };
            this.btCreateRoot.Click += new EventHandler(this.BtCreateRoot_Click);
            this.btApply.Click += new EventHandler(this.BtApply_Click);
            this.btDownload.Click += new EventHandler(this.BtDownload_Click);
            gbRoot.Controls.AddRange(new Control[] { this.lbRoot, lbRootPwd, this.tbRootPwd, this.btCreateRoot });
            gbPersonal.Controls.AddRange(new Control[] { this.lbPersonal, this.btApply, this.btDownload });
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(207, 223, 230);
            this.CancelButton = this.btClose;
            this.ClientSize = new Size(484, 316);
            this.Controls.AddRange(new Control[] { gbRoot, gbPersonal, this.btClose });
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.FromArgb(0, 37, 112);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Certificate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数字证书";
            this.Load += new EventHandler(this.Certificate_Load);
        }
    }
}
