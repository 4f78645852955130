/*
 * Main window that loads saved settings and a license file into a shared codec object, then
 * enables or locks the work buttons to match. At construction, readConfig decodes a fixed 783-byte
 * config file, in which every byte is stored as 255 minus its value, into system bytes, offset
 * bytes and three paths; it writes a default file when none exists. readDrum then uses the license
 * path from that config to fill the codec's forward and reverse rotor tables from 16 drums, checks
 * them and calls lockup. saveConfig writes the same layout back. While a new license is pending it
 * also calls readDrum, which on success commits the new paths and saves again.
 */
namespace ZeroEncrypter4 {
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public partial class MainForm : Form {
        /// <summary>
        /// Set by readDrum: true only when the license file is 0x5000 bytes long. It decides
        /// whether each drum gets its own block and whether the system-byte controls are enabled.
        /// </summary>
        private bool fullMode = false;
        /// <summary>
        /// When true, readDrum loads newDrumPath/newDrumFile instead of the configured license. On
        /// success it copies them into drumPath/drumFile and saves the config, and it clears this
        /// flag on both success and failure.
        /// </summary>
        private bool licenseChanged = false;
        private Thread eThread;
        /// <summary>
        /// Number of drums readDrum loads, 16. It is also the count every rotor value must reach in
        /// the validity check, because each of the 16 drums contributes one occurrence of each
        /// value.
        /// </summary>
        private byte drums = 0x10;
        private byte pMode = 0;
        /// <summary>
        /// Shared state for the whole form: readConfig stores the system bytes, offset bytes and
        /// save path here, and readDrum fills its rotorS/rotorR tables.
        /// </summary>
        private codec encod = new codec();
        /// <summary>
        /// Relative name, so the config is read and written in the process's current working
        /// directory.
        /// </summary>
        private string configFile = "ze4.cfg";
        private string drumFile = "";
        private string drumPath = "";
        /// <summary>
        /// Pending license location. readDrum reads it only while licenseChanged is set and copies
        /// it into drumPath/drumFile once the drums pass the check.
        /// </summary>
        private string newDrumPath = "";
        private string newDrumFile = "";
        private uint timeElapsed = 0;
        private uint timeRemaining = 0;
        private System.Timers.Timer progressTimer = new System.Timers.Timer(1000.0);
        private Label labInfo;
        private Button btnHelp;
        private TextBox txtProgress;
        private Button btnMin;
        private Button btnClose;
        private Button btnSConfig;
        private Button btnRConfig;
        private Button btnCancel;
        private Label lblQuick;
        private Button btnQuick;
        private Button btnOffRan;
        private Button btnSysRan;
        private TextBox txtConsole;
        private Button btnLicence;
        private Label label6;
        private TextBox txtLicense;
        private Label dispLic;
        private Button btnOff0;
        private Button btnOff1;
        private Button btnOff2;
        private Button btnOff3;
        private Button btnOff4;
        private Button btnOff5;
        private Button btnOff6;
        private Button btnOff7;
        private Button btnOff8;
        private Button btnOff9;
        private Button btnOff10;
        private Button btnOff11;
        private Button btnOff12;
        private Button btnOff13;
        private Button btnOff14;
        private Button btnOff15;
        private Button btnOff16;
        private Button btnOff17;
        private Button btnOff18;
        private Button btnOff19;
        private Button btnOff20;
        private Button btnOff21;
        private Button btnOff22;
        private Button btnOff23;
        private Button btnOff24;
        private Button btnOff25;
        private Button btnOff26;
        private Button btnOff27;
        private Button btnOff28;
        private Button btnOff29;
        private Button btnOff30;
        private Button btnOff31;
        private Button btnOff32;
        private Button btnOff33;
        private Button btnOff34;
        private Button btnOff35;
        private Button btnOff36;
        private Button btnOff37;
        private Button btnOff38;
        private Button btnOff39;
        private Button btnOff40;
        private Button btnOff41;
        private Button btnOff42;
        private Button btnOff43;
        private Button btnOff44;
        private Button btnOff45;
        private Button btnOff46;
        private Button btnOff47;
        private Button btnOff48;
        private Button btnOff49;
        private Button btnOff50;
        private Button btnOff51;
        private Button btnOff52;
        private Button btnOff53;
        private Button btnOff54;
        private Button btnOff55;
        private Button btnOff56;
        private Button btnOff57;
        private Button btnOff58;
        private Button btnOff59;
        private Button btnOff60;
        private Button btnOff61;
        private Button btnOff62;
        private Button btnOff63;
        private Button btnOff64;
        private Button btnOff65;
        private Button btnOff66;
        private Button btnOff67;
        private Button btnOff68;
        private Button btnOff69;
        private Button btnOff70;
        private Button btnOff71;
        private Button btnOff72;
        private Button btnOff73;
        private Button btnOff74;
        private Button btnOff75;
        private Button btnOff76;
        private Button btnOff77;
        private Button btnOff78;
        private Button btnOff79;
        private Button btnOff80;
        private Button btnOff81;
        private Button btnOff82;
        private Button btnOff83;
        private Button btnOff84;
        private Button btnOff85;
        private Button btnOff86;
        private Button btnOff87;
        private Button btnOff88;
        private Button btnOff89;
        private Button btnOff90;
        private Button btnOff91;
        private Button btnOff92;
        private Button btnOff93;
        private Button btnOff94;
        private Button btnOff95;
        private Button btnOff96;
        private Button btnOff97;
        private Button btnOff98;
        private Button btnOff99;
        private Button btnOff100;
        private Button btnOff101;
        private Button btnOff102;
        private Button btnOff103;
        private Button btnOff104;
        private Button btnOff105;
        private Button btnOff106;
        private Button btnOff107;
        private Button btnOff108;
        private Button btnOff109;
        private Button btnOff110;
        private Button btnOff111;
        private Button btnOff112;
        private Button btnOff113;
        private Button btnOff114;
        private Button btnOff115;
        private Button btnOff116;
        private Button btnOff117;
        private Button btnOff118;
        private Button btnOff119;
        private Button btnOff120;
        private Button btnOff121;
        private Button btnOff122;
        private Button btnOff123;
        private Button btnOff124;
        private Button btnOff125;
        private Button btnOff126;
        private Button btnOff127;
        private Button btnOff128;
        private Button btnOff129;
        private Button btnOff130;
        private Button btnOff131;
        private Button btnOff132;
        private Button btnOff133;
        private Button btnOff134;
        private Button btnOff135;
        private Button btnOff136;
        private Button btnOff137;
        private Button btnOff138;
        private Button btnOff139;
        private Button btnOff140;
        private Button btnOff141;
        private Button btnOff142;
        private Button btnOff143;
        private Button btnOff144;
        private Button btnOff145;
        private Button btnOff146;
        private Button btnOff147;
        private Button btnOff148;
        private Button btnOff149;
        private Button btnOff150;
        private Button btnOff151;
        private Button btnOff152;
        private Button btnOff153;
        private Button btnOff154;
        private Button btnOff155;
        private Button btnOff156;
        private Button btnOff157;
        private Button btnOff158;
        private Button btnOff159;
        private Button btnOff160;
        private Button btnOff161;
        private Button btnOff162;
        private Button btnOff163;
        private Button btnOff164;
        private Button btnOff165;
        private Button btnOff166;
        private Button btnOff167;
        private Button btnOff168;
        private Button btnOff169;
        private Button btnOff170;
        private Button btnOff171;
        private Button btnOff172;
        private Button btnOff173;
        private Button btnOff174;
        private Button btnOff175;
        private Button btnOff176;
        private Button btnOff177;
        private Button btnOff178;
        private Button btnOff179;
        private Button btnOff180;
        private Button btnOff181;
        private Button btnOff182;
        private Button btnOff183;
        private Button btnOff184;
        private Button btnOff185;
        private Button btnOff186;
        private Button btnOff187;
        private Button btnOff188;
        private Button btnOff189;
        private Button btnOff190;
        private Button btnOff191;
        private Button btnOff192;
        private Button btnOff193;
        private Button btnOff194;
        private Button btnOff195;
        private Button btnOff196;
        private Button btnOff197;
        private Button btnOff198;
        private Button btnOff199;
        private Button btnOff200;
        private Button btnOff201;
        private Button btnOff202;
        private Button btnOff203;
        private Button btnOff204;
        private Button btnOff205;
        private Button btnOff206;
        private Button btnOff207;
        private Button btnOff208;
        private Button btnOff209;
        private Button btnOff210;
        private Button btnOff211;
        private Button btnOff212;
        private Button btnOff213;
        private Button btnOff214;
        private Button btnOff215;
        private Button btnOff216;
        private Button btnOff217;
        private Button btnOff218;
        private Button btnOff219;
        private Button btnOff220;
        private Button btnOff221;
        private Button btnOff222;
        private Button btnOff223;
        private Button btnOff224;
        private Button btnOff225;
        private Button btnOff226;
        private Button btnOff227;
        private Button btnOff228;
        private Button btnOff229;
        private Button btnOff230;
        private Button btnOff231;
        private Button btnOff232;
        private Button btnOff233;
        private Button btnOff234;
        private Button btnOff235;
        private Button btnOff236;
        private Button btnOff237;
        private Button btnOff238;
        private Button btnOff239;
        private Button btnOff240;
        private Button btnOff241;
        private Button btnOff242;
        private Button btnOff243;
        private Button btnOff244;
        private Button btnOff245;
        private Button btnOff246;
        private Button btnOff247;
        private Button btnOff248;
        private Button btnOff249;
        private Button btnOff250;
        private Button btnOff251;
        private Button btnOff252;
        private Button btnOff253;
        private Button btnOff254;
        private Button btnOff255;
        private Label label4;
        private CheckBox chkOffset;
        private Label label3;
        private TextBox txtOffset;
        private Label label2;
        private TextBox txtSystem;
        private Label label1;
        private CheckBox chkSystem;
        private Panel pnlOptions;
        private ProgressBar progressBar;
        private TextBox saveToText;
        private Button btnSaveTo;
        private Button btnOptions;
        private Button btnDecode;
        private Button btnEncode;
        private IContainer components = null;

        /// <summary>
        /// Order matters here. Controls must exist before readConfig writes to them. readConfig
        /// must run before readDrum, because readDrum builds its path from drumPath/drumFile. In
        /// free mode readDrum also overrides the system settings that readConfig just showed.
        /// </summary>
        public MainForm() {
            this.InitializeComponent();
            this.txtConsole.Text = "Zero Encrypter v4.0.0000 Initialising...";
            // Cancel starts disabled; lockup also keeps it disabled in both of its states.
            this.btnCancel.Enabled = false;
            this.readConfig();
            this.readDrum();
        }

        /// <summary>
        /// Config layout, 0x30F bytes: byte 0 holds flags (bit 0 = system bytes in use, bit 1 =
        /// offset in use). Bytes 1–4 are the system bytes and 5–14 the offset bytes. Bytes 15, 0x10
        /// and 0x11 are the lengths of the save path, drum path and drum file. Three 255-byte text
        /// fields follow, starting at 0x12, 0x111 and 0x210. On disk each byte is 0xFF minus its
        /// value.
        /// </summary>
        private void readConfig() {
            bool useSystem = false;
            bool useOffset = false;
            // Kept in the on-disk (already inverted) form. It is written to the file byte for byte
            // and inverted into bytes, just as a read file would be.
            byte[] defaultConfig = new byte[] {
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xbe, 190, 190, 190, 190, 190, 190, 190, 190, 190, 0xff, 
                    0xff, 0xf7, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0x99, 0x8d, 0x9a, 0x9a, 0xd1, 0x8d, 0x90, 0x8b, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                    0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff
                 };
            // If the config exists but has the wrong size, this buffer stays all zero. That means
            // both flags are clear, all three lengths are 0, and every path comes out empty.
            byte[] bytes = new byte[0x30f];
            int index = 0;
            if (File.Exists(this.configFile)) {
                using (BinaryReader reader = new BinaryReader(File.Open(this.configFile, FileMode.Open))) {
                    uint length = (uint)reader.BaseStream.Length;
                    if (length == 0x30f) {
                        while (index < length) {
                            // Undoes the on-disk inversion, for example a stored 0xFC gives 3,
                            // meaning both flags set. The result always stays within 0–255, so the
                            // conversion cannot overflow.
                            bytes[index] = Convert.ToByte(0xff - reader.ReadByte());
                            index++;
                        }
                    }
                }
                // When the codec's quickDecode flag is set, this reload logs the end of that
                // operation instead of the usual load message. It clears the flag so the next
                // reload logs normally.
                if (this.encod.quickDecode) {
                    this.console("Q-Decrypt operation ended.");
                    this.encod.quickDecode = false;
                } else {
                    this.console("Config File loaded.");
                }
            } else {
                using (BinaryWriter writer = new BinaryWriter(File.Open(this.configFile, FileMode.Create))) {
                    index = 0;
                    foreach (byte value in defaultConfig) {
                        bytes[index] = Convert.ToByte(0xff - value);
                        writer.Write(value);
                        index++;
                    }
                }
                this.console("Default Config File not found - default config written.");
            }
            // With bit 0 clear, sysBytes keep whatever the codec already holds; the string below
            // is still rebuilt from them.
            if ((1 & bytes[0]) == 1) {
                useSystem = true;
                for (index = 0; index < 4; index++) {
                    this.encod.sysBytes[index] = bytes[index + 1];
                }
            }
            // Hex text of the four system bytes without separators, for example
            // {0x12,0xAB,0x00,0x7F} gives "12AB007F".
            this.encod.sysString = BitConverter.ToString(this.encod.sysBytes).Replace("-", "");
            if ((2 & bytes[0]) == 2) {
                useOffset = true;
                this.encod.offString = "";
                // Each offset byte is used as an index into passChars, so every stored value must
                // be below passChars.Length, or Substring throws.
                for (index = 0; index < 10; index++) {
                    this.encod.offBytes[index] = bytes[index + 5];
                    this.encod.offString = this.encod.offString + this.encod.passChars.Substring(this.encod.offBytes[index], 1);
                }
            }
            // Each text field is read using the length byte that belongs to it. A length of 0
            // gives an empty string, and a length over 255 is impossible because each length is a
            // single byte.
            this.encod.savePath = configText(bytes, 0x12, bytes[15]);
            this.drumPath = configText(bytes, 0x111, bytes[0x10]);
            this.drumFile = configText(bytes, 0x210, bytes[0x11]);
            // A save directory that no longer exists is dropped; an empty path also fails
            // Directory.Exists and stays empty.
            if (!Directory.Exists(this.encod.savePath)) {
                this.encod.savePath = "";
            }
            this.saveToText.Text = this.encod.savePath;
            this.txtOffset.Text = this.encod.offString;
            this.txtSystem.Text = this.encod.sysString;
            // Called only after sysString has been rebuilt from the loaded bytes, and followed by
            // resetRotors once all codec settings are in place.
            this.encod.sysStringToBytes();
            this.encod.resetRotors();
            this.chkSystem.Checked = useSystem;
            this.chkOffset.Checked = useOffset;
            // The license box shows the full path only when the stored directory exists; otherwise
            // it shows just the file name.
            if ((this.drumPath.Length > 0) && Directory.Exists(this.drumPath)) {
                this.txtLicense.Text = this.drumPath + Path.DirectorySeparatorChar + this.drumFile;
            } else {
                this.txtLicense.Text = this.drumFile;
            }
            // Puts the caret after the last character of the path text.
            this.txtLicense.SelectionStart = this.txtLicense.Text.Length;
            this.saveToText.Text = this.encod.savePath;
        }

        // Paths are kept as UTF-8. A config written with one byte per character (Latin-1) is
        // not valid UTF-8 when it holds accented letters, and is read the old way.
        private static string configText(byte[] bytes, int start, int length) {
            try {
                // Strict decoder: the second argument makes invalid byte sequences throw instead
                // of being replaced, which is what lets the catch below detect a Latin-1 config.
                return new UTF8Encoding(false, true).GetString(bytes, start, length);
            } catch (DecoderFallbackException) {
                return Encoding.GetEncoding("iso-8859-1").GetString(bytes, start, length);
            }
        }

        /// <summary>
        /// Builds the rotor tables from the license file. A 0x500-byte file holds one drum block,
        /// and a 0x5000-byte file holds 16 blocks of 0x500 bytes. Each block is passed through
        /// decrunch into a maxLen-long order, stored as rotorS[drum, pos], and inverted into
        /// rotorR. Finally every value must appear exactly 16 times across all drums.
        /// </summary>
        private void readDrum() {
            bool fileRead = false;
            bool drumsValid = true;
            byte drumStep = 0;
            byte drum = 0;
            byte[] licenceData = new byte[0x5000];
            byte[] drumData = new byte[0x500];
            // Counts how often each rotor value appears across all drums. A byte is wide enough,
            // because a valid file makes each value appear exactly 16 times.
            byte[] counts = new byte[codec.maxLen];
            short[] drumOrder = new short[(uint)codec.maxLen];
            uint fileLength = 0;
            uint pos = 0;
            string path = "";
            this.fullMode = false;
            for (pos = 0; pos < codec.maxLen; pos += 1) {
                counts[pos] = 0;
            }
            // A pending license takes priority over the configured one. The "/" separator is
            // accepted by the file APIs on Windows.
            if (this.licenseChanged) {
                if (this.newDrumPath.Length > 0) {
                    path = this.newDrumPath + "/" + this.newDrumFile;
                } else {
                    path = this.newDrumFile;
                }
            } else if (this.drumPath.Length > 0) {
                path = this.drumPath + "/" + this.drumFile;
            } else {
                path = this.drumFile;
            }
            if (File.Exists(path)) {
                using (BinaryReader reader = new BinaryReader(File.Open(path, FileMode.Open))) {
                    pos = 0;
                    fileLength = (uint)reader.BaseStream.Length;
                    // A file of any other size is still opened and marks fileRead, but licenceData
                    // stays zeroed. The counts check below then decides the result.
                    if ((fileLength == 0x500) || (fileLength == 0x5000)) {
                        if (fileLength == 0x5000) {
                            this.fullMode = true;
                            this.dispLic.Text = "Licence: Full";
                            // A drumStep of 0 makes every drum read the same first 0x500 bytes, so
                            // in free mode all 16 drums are identical. With 1, drum d reads from
                            // offset d × 0x500, so drum 3 starts at 0xF00.
                            drumStep = 1;
                        } else {
                            this.dispLic.Text = "Licence: Free";
                            // Free mode forces the system value to zeros and disables its
                            // controls, overriding what readConfig loaded.
                            this.txtSystem.Text = "00000000";
                            this.chkSystem.Checked = false;
                        }
                        this.txtSystem.Enabled = this.fullMode;
                        this.chkSystem.Enabled = this.fullMode;
                        this.btnSysRan.Enabled = this.fullMode;
                        while (pos < fileLength) {
                            licenceData[pos] = Convert.ToByte(reader.ReadByte());
                            pos += 1;
                        }
                    }
                    fileRead = true;
                }
                // Runs whenever the file exists, before validation. The rotor tables therefore
                // hold this file's drums whether or not the check below accepts them.
                for (drum = 0; drum < this.drums; drum += 1) {
                    for (pos = 0; pos < 0x500; pos += 1) {
                        drumData[pos] = licenceData[((drum * drumStep) * 0x500) + pos];
                    }
                    drumOrder = this.encod.decrunch(drumData);
                    for (pos = 0; pos < codec.maxLen; pos += 1) {
                        // rotorR is the inverse of rotorS. If rotorS[d,2] = 7, then rotorR[d,7] =
                        // 2. Every value in drumOrder must be below maxLen, or these indexes
                        // throw.
                        this.encod.rotorS[drum, pos] = drumOrder[pos];
                        this.encod.rotorR[drum, drumOrder[pos]] = Convert.ToInt16((int)pos);
                        counts[drumOrder[pos]]++;
                    }
                }
                // Every value from 0 to maxLen-1 must have been seen exactly 16 times. For
                // example, if one drum repeats 5 and skips 9, counts[5] = 17 and counts[9] = 15,
                // and the license is rejected.
                for (pos = 0; pos < codec.maxLen; pos += 1) {
                    if (counts[pos] != 0x10) {
                        drumsValid = false;
                    }
                }
            } else {
                // In the not-found case the lock is applied here; fileRead stays false, so the
                // failure branch below runs as well.
                this.console("Licence File not found!\r\nPlease open the Options page and use the Load button to search for a new license file.\r\n\r\nIf you cannot find a license file, the free version of the license file can be found at http://downloads.example\r\n\r\nIf you have already purchased a license file, please visit http://downloads.example/Ver4.htm for instructions on how to download the license file.");
                this.lockup(true);
            }
            if (!fileRead || !drumsValid) {
                // A pending license that failed is dropped. The flag is cleared first so that the
                // nested call loads the configured drumPath/drumFile instead and cannot recurse
                // again.
                if (this.licenseChanged) {
                    this.licenseChanged = false;
                    this.readDrum();
                }
                this.dispLic.Text = "Licence: None";
                // The lock and message here cover only a file that was found but failed the check.
                // A missing file was already locked and reported above.
                if (fileRead && !drumsValid) {
                    this.console("Licence file not valid!\r\nPlease open the Options page and use the Load button to search for a new license file.\r\n\r\nIf you cannot find a license file, the free version of the license file can be found at http://downloads.example\r\n\r\nIf you have already purchased a license file, please visit http://downloads.example/Ver4.htm for instructions on how to download the license file.");
                    this.lockup(true);
                }
            } else {
                this.lockup(false);
                if (!this.licenseChanged) {
                    this.console("License file loaded.");
                } else {
                    // The flag is cleared before saveConfig, so that call writes the new paths
                    // without triggering another readDrum.
                    this.licenseChanged = false;
                    this.drumPath = this.newDrumPath;
                    this.drumFile = this.newDrumFile;
                    this.saveConfig();
                    this.console("New license loaded.\r\nConfig saved.\r\n");
                }
            }
        }

        /// <summary>
        /// Only two states. Locked disables Encode, Decode, Save To and Quick; unlocked enables
        /// them. Cancel is disabled and Options enabled in both, so a new license can always be
        /// loaded.
        /// </summary>
        private void lockup(bool lck) {
            if (lck) {
                this.btnEncode.Enabled = false;
                this.btnDecode.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnOptions.Enabled = true;
                this.btnSaveTo.Enabled = false;
                this.btnQuick.Enabled = false;
            } else {
                this.btnEncode.Enabled = true;
                this.btnDecode.Enabled = true;
                this.btnCancel.Enabled = false;
                this.btnOptions.Enabled = true;
                this.btnSaveTo.Enabled = true;
                this.btnQuick.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the layout readConfig expects. When a new license is pending, it saves with the
        /// current paths and then calls readDrum. If the new license passes, readDrum commits the
        /// new paths and calls this method again with licenseChanged cleared, so the second save
        /// stores them.
        /// </summary>
        private void saveConfig() {
            bool useSystem = this.chkSystem.Checked;
            bool useOffset = this.chkOffset.Checked;
            byte[] bytes = new byte[0x30f];
            bytes[0] = 0;
            int index;
            if (useSystem) {
                // Flags are summed: system only gives 1, offset only gives 2, and both give 3.
                bytes[0] += 1;
                for (index = 0; index < 4; index++) {
                    bytes[index + 1] = this.encod.sysBytes[index];
                }
            } else {
                for (index = 0; index < 4; index++) {
                    bytes[index + 1] = 0;
                }
            }
            if (useOffset) {
                bytes[0] += 2;
                for (index = 0; index < 10; index++) {
                    bytes[index + 5] = this.encod.offBytes[index];
                }
            } else {
                for (index = 0; index < 10; index++) {
                    // With the offset unused, its ten bytes are filled with the fixed value 0x41,
                    // and flag bit 1 tells readConfig to ignore them.
                    bytes[index + 5] = 0x41;
                }
            }
            byte[] savePathBytes = Encoding.UTF8.GetBytes(this.encod.savePath);
            byte[] drumPathBytes = Encoding.UTF8.GetBytes(this.drumPath);
            byte[] drumFileBytes = Encoding.UTF8.GetBytes(this.drumFile);
            // Each length must fit in one byte. A path longer than 255 UTF-8 bytes makes
            // Convert.ToByte throw here, before the file is opened, so the old config stays on
            // disk.
            bytes[15] = Convert.ToByte(savePathBytes.Length);
            bytes[0x10] = Convert.ToByte(drumPathBytes.Length);
            bytes[0x11] = Convert.ToByte(drumFileBytes.Length);
            // For example, a 6-byte save path sets bytes[15] = 6, fills 0x12–0x17 with its bytes
            // and leaves 0x18–0x110 to the padding loop below.
            for (index = 0; index < bytes[15]; index++) {
                bytes[index + 0x12] = savePathBytes[index];
            }
            // Each 255-byte field is padded after its text with values from the codec's
            // rnd(0x100). readConfig reads only the first length-byte bytes of each field, so the
            // padding is never decoded.
            for (index = bytes[15]; index < 0xff; index++) {
                bytes[index + 0x12] = Convert.ToByte(this.encod.rnd(0x100));
            }
            for (index = 0; index < bytes[0x10]; index++) {
                bytes[index + 0x111] = drumPathBytes[index];
            }
            for (index = bytes[0x10]; index < 0xff; index++) {
                bytes[index + 0x111] = Convert.ToByte(this.encod.rnd(0x100));
            }
            for (index = 0; index < bytes[0x11]; index++) {
                bytes[index + 0x210] = drumFileBytes[index];
            }
            for (index = bytes[0x11]; index < 0xff; index++) {
                bytes[index + 0x210] = Convert.ToByte(this.encod.rnd(0x100));
            }
            // Inverts every byte as the final step, after all fields are filled, matching the 0xFF
            // minus value that readConfig applies when reading.
            for (index = 0; index < 0x30f; index++) {
                bytes[index] = Convert.ToByte(0xff - bytes[index]);
            }
            // FileMode.Create replaces any existing config entirely, so the file is always exactly
            // 0x30F bytes afterwards.
            using (BinaryWriter writer = new BinaryWriter(File.Open(this.configFile, FileMode.Create)))
                writer.Write(bytes);
            this.console("Config changes saved!");
            // This is the first save of a license change; the readDrum that follows performs the
            // second save when the new license passes.
            if (this.licenseChanged) {
                this.readDrum();
            }
        }
    }
}
