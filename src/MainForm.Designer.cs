using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZeroEncrypter4
{
	public partial class MainForm
	{
		private void InitializeComponent () {
			this.txtConsole = new TextBox();
			this.progressBar = new ProgressBar();
			this.txtProgress = new TextBox();
			this.dispLic = new Label();
			this.btnEncode = new Button();
			this.btnDecode = new Button();
			this.btnCancel = new Button();
			this.btnOptions = new Button();
			this.btnQuick = new Button();
			this.lblQuick = new Label();
			this.btnClose = new Button();
			this.btnSaveTo = new Button();
			this.saveToText = new TextBox();
			this.pnlOptions = new Panel();
			this.label2 = new Label();
			this.txtSystem = new TextBox();
			this.btnSysRan = new Button();
			this.chkSystem = new CheckBox();
			this.label1 = new Label();
			this.label3 = new Label();
			this.txtOffset = new TextBox();
			this.btnOffRan = new Button();
			this.chkOffset = new CheckBox();
			this.label4 = new Label();
			this.label6 = new Label();
			this.txtLicense = new TextBox();
			this.btnLicence = new Button();
			this.btnSConfig = new Button();
			this.btnRConfig = new Button();
			this.pnlOptions.SuspendLayout();
			this.SuspendLayout();
			//
			// txtConsole
			//
			this.txtConsole.Location = new Point(12, 12);
			this.txtConsole.Multiline = true;
			this.txtConsole.ReadOnly = true;
			this.txtConsole.ScrollBars = ScrollBars.Vertical;
			this.txtConsole.Size = new Size(576, 410);
			//
			// progressBar
			//
			this.progressBar.Location = new Point(12, 430);
			this.progressBar.Maximum = 100;
			this.progressBar.Size = new Size(576, 20);
			//
			// txtProgress
			//
			this.txtProgress.Location = new Point(12, 458);
			this.txtProgress.ReadOnly = true;
			this.txtProgress.Size = new Size(420, 20);
			//
			// dispLic
			//
			this.dispLic.Location = new Point(444, 461);
			this.dispLic.Size = new Size(144, 20);
			//
			// btnEncode
			//
			this.btnEncode.Location = new Point(12, 488);
			this.btnEncode.Size = new Size(84, 26);
			this.btnEncode.Text = "Encrypt";
			this.btnEncode.Click += new EventHandler(this.btnEncodeClick);
			//
			// btnDecode
			//
			this.btnDecode.Location = new Point(102, 488);
			this.btnDecode.Size = new Size(84, 26);
			this.btnDecode.Text = "Decrypt";
			this.btnDecode.Click += new EventHandler(this.btnDecodeClick);
			//
			// btnCancel
			//
			this.btnCancel.Location = new Point(192, 488);
			this.btnCancel.Size = new Size(84, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancelClick);
			//
			// btnOptions
			//
			this.btnOptions.Location = new Point(282, 488);
			this.btnOptions.Size = new Size(84, 26);
			this.btnOptions.Text = "Options";
			this.btnOptions.Click += new EventHandler(this.btnOptionsClick);
			//
			// btnQuick
			//
			this.btnQuick.Location = new Point(372, 488);
			this.btnQuick.Size = new Size(84, 26);
			this.btnQuick.Text = "Quick Mode";
			this.btnQuick.Click += new EventHandler(this.btnQuickClick);
			//
			// lblQuick
			//
			this.lblQuick.Location = new Point(462, 494);
			this.lblQuick.Size = new Size(36, 20);
			this.lblQuick.Text = "Off";
			//
			// btnClose
			//
			this.btnClose.Location = new Point(504, 488);
			this.btnClose.Size = new Size(84, 26);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnCloseClick);
			//
			// btnSaveTo
			//
			this.btnSaveTo.Location = new Point(12, 522);
			this.btnSaveTo.Size = new Size(84, 26);
			this.btnSaveTo.Text = "Save To...";
			this.btnSaveTo.Click += new EventHandler(this.btnSaveToClick);
			//
			// saveToText
			//
			this.saveToText.Location = new Point(102, 525);
			this.saveToText.ReadOnly = true;
			this.saveToText.Size = new Size(486, 20);
			//
			// pnlOptions
			//
			this.pnlOptions.Controls.Add(this.label2);
			this.pnlOptions.Controls.Add(this.txtSystem);
			this.pnlOptions.Controls.Add(this.btnSysRan);
			this.pnlOptions.Controls.Add(this.chkSystem);
			this.pnlOptions.Controls.Add(this.label1);
			this.pnlOptions.Controls.Add(this.label3);
			this.pnlOptions.Controls.Add(this.txtOffset);
			this.pnlOptions.Controls.Add(this.btnOffRan);
			this.pnlOptions.Controls.Add(this.chkOffset);
			this.pnlOptions.Controls.Add(this.label4);
			this.pnlOptions.Controls.Add(this.label6);
			this.pnlOptions.Controls.Add(this.txtLicense);
			this.pnlOptions.Controls.Add(this.btnLicence);
			this.pnlOptions.Controls.Add(this.btnSConfig);
			this.pnlOptions.Controls.Add(this.btnRConfig);
			this.pnlOptions.Location = new Point(0, 0);
			this.pnlOptions.Size = new Size(600, 560);
			this.pnlOptions.Visible = false;
			//
			// label2
			//
			this.label2.Location = new Point(12, 15);
			this.label2.Size = new Size(60, 20);
			this.label2.Text = "System:";
			//
			// txtSystem
			//
			this.txtSystem.Location = new Point(80, 12);
			this.txtSystem.MaxLength = 8;
			this.txtSystem.Size = new Size(100, 20);
			this.txtSystem.TextChanged += new EventHandler(this.txtSystemChanged);
			//
			// btnSysRan
			//
			this.btnSysRan.Location = new Point(190, 10);
			this.btnSysRan.Size = new Size(84, 26);
			this.btnSysRan.Text = "Random";
			this.btnSysRan.Click += new EventHandler(this.btnSysRanClick);
			//
			// chkSystem
			//
			this.chkSystem.Location = new Point(290, 14);
			this.chkSystem.Size = new Size(16, 16);
			//
			// label1
			//
			this.label1.Location = new Point(310, 15);
			this.label1.Size = new Size(200, 20);
			this.label1.Text = "Save System in config";
			//
			// label3
			//
			this.label3.Location = new Point(12, 47);
			this.label3.Size = new Size(60, 20);
			this.label3.Text = "Offset:";
			//
			// txtOffset
			//
			this.txtOffset.Location = new Point(80, 44);
			this.txtOffset.MaxLength = 10;
			this.txtOffset.Size = new Size(100, 20);
			this.txtOffset.TextChanged += new EventHandler(this.txtOffChanged);
			//
			// btnOffRan
			//
			this.btnOffRan.Location = new Point(190, 42);
			this.btnOffRan.Size = new Size(84, 26);
			this.btnOffRan.Text = "Random";
			this.btnOffRan.Click += new EventHandler(this.btnOffRanClick);
			//
			// chkOffset
			//
			this.chkOffset.Location = new Point(290, 46);
			this.chkOffset.Size = new Size(16, 16);
			//
			// label4
			//
			this.label4.Location = new Point(310, 47);
			this.label4.Size = new Size(200, 20);
			this.label4.Text = "Save Offset in config";
			//
			// btnOff0 to btnOff222
			//
			this.btnOff0 = this.offsetButton(0, new EventHandler(this.btnOff0Click));
			this.btnOff1 = this.offsetButton(1, new EventHandler(this.btnOff1Click));
			this.btnOff2 = this.offsetButton(2, new EventHandler(this.btnOff2Click));
			this.btnOff3 = this.offsetButton(3, new EventHandler(this.btnOff3Click));
			this.btnOff4 = this.offsetButton(4, new EventHandler(this.btnOff4Click));
			this.btnOff5 = this.offsetButton(5, new EventHandler(this.btnOff5Click));
			this.btnOff6 = this.offsetButton(6, new EventHandler(this.btnOff6Click));
			this.btnOff7 = this.offsetButton(7, new EventHandler(this.btnOff7Click));
			this.btnOff8 = this.offsetButton(8, new EventHandler(this.btnOff8Click));
			this.btnOff9 = this.offsetButton(9, new EventHandler(this.btnOff9Click));
			this.btnOff10 = this.offsetButton(10, new EventHandler(this.btnOff10Click));
			this.btnOff11 = this.offsetButton(11, new EventHandler(this.btnOff11Click));
			this.btnOff12 = this.offsetButton(12, new EventHandler(this.btnOff12Click));
			this.btnOff13 = this.offsetButton(13, new EventHandler(this.btnOff13Click));
			this.btnOff14 = this.offsetButton(14, new EventHandler(this.btnOff14Click));
			this.btnOff15 = this.offsetButton(15, new EventHandler(this.btnOff15Click));
			this.btnOff16 = this.offsetButton(16, new EventHandler(this.btnOff16Click));
			this.btnOff17 = this.offsetButton(17, new EventHandler(this.btnOff17Click));
			this.btnOff18 = this.offsetButton(18, new EventHandler(this.btnOff18Click));
			this.btnOff19 = this.offsetButton(19, new EventHandler(this.btnOff19Click));
			this.btnOff20 = this.offsetButton(20, new EventHandler(this.btnOff20Click));
			this.btnOff21 = this.offsetButton(21, new EventHandler(this.btnOff21Click));
			this.btnOff22 = this.offsetButton(22, new EventHandler(this.btnOff22Click));
			this.btnOff23 = this.offsetButton(23, new EventHandler(this.btnOff23Click));
			this.btnOff24 = this.offsetButton(24, new EventHandler(this.btnOff24Click));
			this.btnOff25 = this.offsetButton(25, new EventHandler(this.btnOff25Click));
			this.btnOff26 = this.offsetButton(26, new EventHandler(this.btnOff26Click));
			this.btnOff27 = this.offsetButton(27, new EventHandler(this.btnOff27Click));
			this.btnOff28 = this.offsetButton(28, new EventHandler(this.btnOff28Click));
			this.btnOff29 = this.offsetButton(29, new EventHandler(this.btnOff29Click));
			this.btnOff30 = this.offsetButton(30, new EventHandler(this.btnOff30Click));
			this.btnOff31 = this.offsetButton(31, new EventHandler(this.btnOff31Click));
			this.btnOff32 = this.offsetButton(32, new EventHandler(this.btnOff32Click));
			this.btnOff33 = this.offsetButton(33, new EventHandler(this.btnOff33Click));
			this.btnOff34 = this.offsetButton(34, new EventHandler(this.btnOff34Click));
			this.btnOff35 = this.offsetButton(35, new EventHandler(this.btnOff35Click));
			this.btnOff36 = this.offsetButton(36, new EventHandler(this.btnOff36Click));
			this.btnOff37 = this.offsetButton(37, new EventHandler(this.btnOff37Click));
			this.btnOff38 = this.offsetButton(38, new EventHandler(this.btnOff38Click));
			this.btnOff39 = this.offsetButton(39, new EventHandler(this.btnOff39Click));
			this.btnOff40 = this.offsetButton(40, new EventHandler(this.btnOff40Click));
			this.btnOff41 = this.offsetButton(41, new EventHandler(this.btnOff41Click));
			this.btnOff42 = this.offsetButton(42, new EventHandler(this.btnOff42Click));
			this.btnOff43 = this.offsetButton(43, new EventHandler(this.btnOff43Click));
			this.btnOff44 = this.offsetButton(44, new EventHandler(this.btnOff44Click));
			this.btnOff45 = this.offsetButton(45, new EventHandler(this.btnOff45Click));
			this.btnOff46 = this.offsetButton(46, new EventHandler(this.btnOff46Click));
			this.btnOff47 = this.offsetButton(47, new EventHandler(this.btnOff47Click));
			this.btnOff48 = this.offsetButton(48, new EventHandler(this.btnOff48Click));
			this.btnOff49 = this.offsetButton(49, new EventHandler(this.btnOff49Click));
			this.btnOff50 = this.offsetButton(50, new EventHandler(this.btnOff50Click));
			this.btnOff51 = this.offsetButton(51, new EventHandler(this.btnOff51Click));
			this.btnOff52 = this.offsetButton(52, new EventHandler(this.btnOff52Click));
			this.btnOff53 = this.offsetButton(53, new EventHandler(this.btnOff53Click));
			this.btnOff54 = this.offsetButton(54, new EventHandler(this.btnOff54Click));
			this.btnOff55 = this.offsetButton(55, new EventHandler(this.btnOff55Click));
			this.btnOff56 = this.offsetButton(56, new EventHandler(this.btnOff56Click));
			this.btnOff57 = this.offsetButton(57, new EventHandler(this.btnOff57Click));
			this.btnOff58 = this.offsetButton(58, new EventHandler(this.btnOff58Click));
			this.btnOff59 = this.offsetButton(59, new EventHandler(this.btnOff59Click));
			this.btnOff60 = this.offsetButton(60, new EventHandler(this.btnOff60Click));
			this.btnOff61 = this.offsetButton(61, new EventHandler(this.btnOff61Click));
			this.btnOff62 = this.offsetButton(62, new EventHandler(this.btnOff62Click));
			this.btnOff63 = this.offsetButton(63, new EventHandler(this.btnOff63Click));
			this.btnOff64 = this.offsetButton(64, new EventHandler(this.btnOff64Click));
			this.btnOff65 = this.offsetButton(65, new EventHandler(this.btnOff65Click));
			this.btnOff66 = this.offsetButton(66, new EventHandler(this.btnOff66Click));
			this.btnOff67 = this.offsetButton(67, new EventHandler(this.btnOff67Click));
			this.btnOff68 = this.offsetButton(68, new EventHandler(this.btnOff68Click));
			this.btnOff69 = this.offsetButton(69, new EventHandler(this.btnOff69Click));
			this.btnOff70 = this.offsetButton(70, new EventHandler(this.btnOff70Click));
			this.btnOff71 = this.offsetButton(71, new EventHandler(this.btnOff71Click));
			this.btnOff72 = this.offsetButton(72, new EventHandler(this.btnOff72Click));
			this.btnOff73 = this.offsetButton(73, new EventHandler(this.btnOff73Click));
			this.btnOff74 = this.offsetButton(74, new EventHandler(this.btnOff74Click));
			this.btnOff75 = this.offsetButton(75, new EventHandler(this.btnOff75Click));
			this.btnOff76 = this.offsetButton(76, new EventHandler(this.btnOff76Click));
			this.btnOff77 = this.offsetButton(77, new EventHandler(this.btnOff77Click));
			this.btnOff78 = this.offsetButton(78, new EventHandler(this.btnOff78Click));
			this.btnOff79 = this.offsetButton(79, new EventHandler(this.btnOff79Click));
			this.btnOff80 = this.offsetButton(80, new EventHandler(this.btnOff80Click));
			this.btnOff81 = this.offsetButton(81, new EventHandler(this.btnOff81Click));
			this.btnOff82 = this.offsetButton(82, new EventHandler(this.btnOff82Click));
			this.btnOff83 = this.offsetButton(83, new EventHandler(this.btnOff83Click));
			this.btnOff84 = this.offsetButton(84, new EventHandler(this.btnOff84Click));
			this.btnOff85 = this.offsetButton(85, new EventHandler(this.btnOff85Click));
			this.btnOff86 = this.offsetButton(86, new EventHandler(this.btnOff86Click));
			this.btnOff87 = this.offsetButton(87, new EventHandler(this.btnOff87Click));
			this.btnOff88 = this.offsetButton(88, new EventHandler(this.btnOff88Click));
			this.btnOff89 = this.offsetButton(89, new EventHandler(this.btnOff89Click));
			this.btnOff90 = this.offsetButton(90, new EventHandler(this.btnOff90Click));
			this.btnOff91 = this.offsetButton(91, new EventHandler(this.btnOff91Click));
			this.btnOff92 = this.offsetButton(92, new EventHandler(this.btnOff92Click));
			this.btnOff93 = this.offsetButton(93, new EventHandler(this.btnOff93Click));
			this.btnOff94 = this.offsetButton(94, new EventHandler(this.btnOff94Click));
			this.btnOff95 = this.offsetButton(95, new EventHandler(this.btnOff95Click));
			this.btnOff96 = this.offsetButton(96, new EventHandler(this.btnOff96Click));
			this.btnOff97 = this.offsetButton(97, new EventHandler(this.btnOff97Click));
			this.btnOff98 = this.offsetButton(98, new EventHandler(this.btnOff98Click));
			this.btnOff99 = this.offsetButton(99, new EventHandler(this.btnOff99Click));
			this.btnOff100 = this.offsetButton(100, new EventHandler(this.btnOff100Click));
			this.btnOff101 = this.offsetButton(101, new EventHandler(this.btnOff101Click));
			this.btnOff102 = this.offsetButton(102, new EventHandler(this.btnOff102Click));
			this.btnOff103 = this.offsetButton(103, new EventHandler(this.btnOff103Click));
			this.btnOff104 = this.offsetButton(104, new EventHandler(this.btnOff104Click));
			this.btnOff105 = this.offsetButton(105, new EventHandler(this.btnOff105Click));
			this.btnOff106 = this.offsetButton(106, new EventHandler(this.btnOff106Click));
			this.btnOff107 = this.offsetButton(107, new EventHandler(this.btnOff107Click));
			this.btnOff108 = this.offsetButton(108, new EventHandler(this.btnOff108Click));
			this.btnOff109 = this.offsetButton(109, new EventHandler(this.btnOff109Click));
			this.btnOff110 = this.offsetButton(110, new EventHandler(this.btnOff110Click));
			this.btnOff111 = this.offsetButton(111, new EventHandler(this.btnOff111Click));
			this.btnOff112 = this.offsetButton(112, new EventHandler(this.btnOff112Click));
			this.btnOff113 = this.offsetButton(113, new EventHandler(this.btnOff113Click));
			this.btnOff114 = this.offsetButton(114, new EventHandler(this.btnOff114Click));
			this.btnOff115 = this.offsetButton(115, new EventHandler(this.btnOff115Click));
			this.btnOff116 = this.offsetButton(116, new EventHandler(this.btnOff116Click));
			this.btnOff117 = this.offsetButton(117, new EventHandler(this.btnOff117Click));
			this.btnOff118 = this.offsetButton(118, new EventHandler(this.btnOff118Click));
			this.btnOff119 = this.offsetButton(119, new EventHandler(this.btnOff119Click));
			this.btnOff120 = this.offsetButton(120, new EventHandler(this.btnOff120Click));
			this.btnOff121 = this.offsetButton(121, new EventHandler(this.btnOff121Click));
			this.btnOff122 = this.offsetButton(122, new EventHandler(this.btnOff122Click));
			this.btnOff123 = this.offsetButton(123, new EventHandler(this.btnOff123Click));
			this.btnOff124 = this.offsetButton(124, new EventHandler(this.btnOff124Click));
			this.btnOff125 = this.offsetButton(125, new EventHandler(this.btnOff125Click));
			this.btnOff126 = this.offsetButton(126, new EventHandler(this.btnOff126Click));
			this.btnOff127 = this.offsetButton(127, new EventHandler(this.btnOff127Click));
			this.btnOff128 = this.offsetButton(128, new EventHandler(this.btnOff128Click));
			this.btnOff129 = this.offsetButton(129, new EventHandler(this.btnOff129Click));
			this.btnOff130 = this.offsetButton(130, new EventHandler(this.btnOff130Click));
			this.btnOff131 = this.offsetButton(131, new EventHandler(this.btnOff131Click));
			this.btnOff132 = this.offsetButton(132, new EventHandler(this.btnOff132Click));
			this.btnOff133 = this.offsetButton(133, new EventHandler(this.btnOff133Click));
			this.btnOff134 = this.offsetButton(134, new EventHandler(this.btnOff134Click));
			this.btnOff135 = this.offsetButton(135, new EventHandler(this.btnOff135Click));
			this.btnOff136 = this.offsetButton(136, new EventHandler(this.btnOff136Click));
			this.btnOff137 = this.offsetButton(137, new EventHandler(this.btnOff137Click));
			this.btnOff138 = this.offsetButton(138, new EventHandler(this.btnOff138Click));
			this.btnOff139 = this.offsetButton(139, new EventHandler(this.btnOff139Click));
			this.btnOff140 = this.offsetButton(140, new EventHandler(this.btnOff140Click));
			this.btnOff141 = this.offsetButton(141, new EventHandler(this.btnOff141Click));
			this.btnOff142 = this.offsetButton(142, new EventHandler(this.btnOff142Click));
			this.btnOff143 = this.offsetButton(143, new EventHandler(this.btnOff143Click));
			this.btnOff144 = this.offsetButton(144, new EventHandler(this.btnOff144Click));
			this.btnOff145 = this.offsetButton(145, new EventHandler(this.btnOff145Click));
			this.btnOff146 = this.offsetButton(146, new EventHandler(this.btnOff146Click));
			this.btnOff147 = this.offsetButton(147, new EventHandler(this.btnOff147Click));
			this.btnOff148 = this.offsetButton(148, new EventHandler(this.btnOff148Click));
			this.btnOff149 = this.offsetButton(149, new EventHandler(this.btnOff149Click));
			this.btnOff150 = this.offsetButton(150, new EventHandler(this.btnOff150Click));
			this.btnOff151 = this.offsetButton(151, new EventHandler(this.btnOff151Click));
			this.btnOff152 = this.offsetButton(152, new EventHandler(this.btnOff152Click));
			this.btnOff153 = this.offsetButton(153, new EventHandler(this.btnOff153Click));
			this.btnOff154 = this.offsetButton(154, new EventHandler(this.btnOff154Click));
			this.btnOff155 = this.offsetButton(155, new EventHandler(this.btnOff155Click));
			this.btnOff156 = this.offsetButton(156, new EventHandler(this.btnOff156Click));
			this.btnOff157 = this.offsetButton(157, new EventHandler(this.btnOff157Click));
			this.btnOff158 = this.offsetButton(158, new EventHandler(this.btnOff158Click));
			this.btnOff159 = this.offsetButton(159, new EventHandler(this.btnOff159Click));
			this.btnOff160 = this.offsetButton(160, new EventHandler(this.btnOff160Click));
			this.btnOff161 = this.offsetButton(161, new EventHandler(this.btnOff161Click));
			this.btnOff162 = this.offsetButton(162, new EventHandler(this.btnOff162Click));
			this.btnOff163 = this.offsetButton(163, new EventHandler(this.btnOff163Click));
			this.btnOff164 = this.offsetButton(164, new EventHandler(this.btnOff164Click));
			this.btnOff165 = this.offsetButton(165, new EventHandler(this.btnOff165Click));
			this.btnOff166 = this.offsetButton(166, new EventHandler(this.btnOff166Click));
			this.btnOff167 = this.offsetButton(167, new EventHandler(this.btnOff167Click));
			this.btnOff168 = this.offsetButton(168, new EventHandler(this.btnOff168Click));
			this.btnOff169 = this.offsetButton(169, new EventHandler(this.btnOff169Click));
			this.btnOff170 = this.offsetButton(170, new EventHandler(this.btnOff170Click));
			this.btnOff171 = this.offsetButton(171, new EventHandler(this.btnOff171Click));
			this.btnOff172 = this.offsetButton(172, new EventHandler(this.btnOff172Click));
			this.btnOff173 = this.offsetButton(173, new EventHandler(this.btnOff173Click));
			this.btnOff174 = this.offsetButton(174, new EventHandler(this.btnOff174Click));
			this.btnOff175 = this.offsetButton(175, new EventHandler(this.btnOff175Click));
			this.btnOff176 = this.offsetButton(176, new EventHandler(this.btnOff176Click));
			this.btnOff177 = this.offsetButton(177, new EventHandler(this.btnOff177Click));
			this.btnOff178 = this.offsetButton(178, new EventHandler(this.btnOff178Click));
			this.btnOff179 = this.offsetButton(179, new EventHandler(this.btnOff179Click));
			this.btnOff180 = this.offsetButton(180, new EventHandler(this.btnOff180Click));
			this.btnOff181 = this.offsetButton(181, new EventHandler(this.btnOff181Click));
			this.btnOff182 = this.offsetButton(182, new EventHandler(this.btnOff182Click));
			this.btnOff183 = this.offsetButton(183, new EventHandler(this.btnOff183Click));
			this.btnOff184 = this.offsetButton(184, new EventHandler(this.btnOff184Click));
			this.btnOff185 = this.offsetButton(185, new EventHandler(this.btnOff185Click));
			this.btnOff186 = this.offsetButton(186, new EventHandler(this.btnOff186Click));
			this.btnOff187 = this.offsetButton(187, new EventHandler(this.btnOff187Click));
			this.btnOff188 = this.offsetButton(188, new EventHandler(this.btnOff188Click));
			this.btnOff189 = this.offsetButton(189, new EventHandler(this.btnOff189Click));
			this.btnOff190 = this.offsetButton(190, new EventHandler(this.btnOff190Click));
			this.btnOff191 = this.offsetButton(191, new EventHandler(this.btnOff191Click));
			this.btnOff192 = this.offsetButton(192, new EventHandler(this.btnOff192Click));
			this.btnOff193 = this.offsetButton(193, new EventHandler(this.btnOff193Click));
			this.btnOff194 = this.offsetButton(194, new EventHandler(this.btnOff194Click));
			this.btnOff195 = this.offsetButton(195, new EventHandler(this.btnOff195Click));
			this.btnOff196 = this.offsetButton(196, new EventHandler(this.btnOff196Click));
			this.btnOff197 = this.offsetButton(197, new EventHandler(this.btnOff197Click));
			this.btnOff198 = this.offsetButton(198, new EventHandler(this.btnOff198Click));
			this.btnOff199 = this.offsetButton(199, new EventHandler(this.btnOff199Click));
			this.btnOff200 = this.offsetButton(200, new EventHandler(this.btnOff200Click));
			this.btnOff201 = this.offsetButton(201, new EventHandler(this.btnOff201Click));
			this.btnOff202 = this.offsetButton(202, new EventHandler(this.btnOff202Click));
			this.btnOff203 = this.offsetButton(203, new EventHandler(this.btnOff203Click));
			this.btnOff204 = this.offsetButton(204, new EventHandler(this.btnOff204Click));
			this.btnOff205 = this.offsetButton(205, new EventHandler(this.btnOff205Click));
			this.btnOff206 = this.offsetButton(206, new EventHandler(this.btnOff206Click));
			this.btnOff207 = this.offsetButton(207, new EventHandler(this.btnOff207Click));
			this.btnOff208 = this.offsetButton(208, new EventHandler(this.btnOff208Click));
			this.btnOff209 = this.offsetButton(209, new EventHandler(this.btnOff209Click));
			this.btnOff210 = this.offsetButton(210, new EventHandler(this.btnOff210Click));
			this.btnOff211 = this.offsetButton(211, new EventHandler(this.btnOff211Click));
			this.btnOff212 = this.offsetButton(212, new EventHandler(this.btnOff212Click));
			this.btnOff213 = this.offsetButton(213, new EventHandler(this.btnOff213Click));
			this.btnOff214 = this.offsetButton(214, new EventHandler(this.btnOff214Click));
			this.btnOff215 = this.offsetButton(215, new EventHandler(this.btnOff215Click));
			this.btnOff216 = this.offsetButton(216, new EventHandler(this.btnOff216Click));
			this.btnOff217 = this.offsetButton(217, new EventHandler(this.btnOff217Click));
			this.btnOff218 = this.offsetButton(218, new EventHandler(this.btnOff218Click));
			this.btnOff219 = this.offsetButton(219, new EventHandler(this.btnOff219Click));
			this.btnOff220 = this.offsetButton(220, new EventHandler(this.btnOff220Click));
			this.btnOff221 = this.offsetButton(221, new EventHandler(this.btnOff221Click));
			this.btnOff222 = this.offsetButton(222, new EventHandler(this.btnOff222Click));
			//
			// label6
			//
			this.label6.Location = new Point(12, 437);
			this.label6.Size = new Size(60, 20);
			this.label6.Text = "Licence:";
			//
			// txtLicense
			//
			this.txtLicense.Location = new Point(80, 434);
			this.txtLicense.ReadOnly = true;
			this.txtLicense.Size = new Size(418, 20);
			//
			// btnLicence
			//
			this.btnLicence.Location = new Point(504, 431);
			this.btnLicence.Size = new Size(84, 26);
			this.btnLicence.Text = "Load...";
			this.btnLicence.Click += new EventHandler(this.btnLicenceClick);
			//
			// btnSConfig
			//
			this.btnSConfig.Enabled = false;
			this.btnSConfig.Location = new Point(414, 460);
			this.btnSConfig.Size = new Size(84, 26);
			this.btnSConfig.Text = "Apply";
			this.btnSConfig.Click += new EventHandler(this.btnSConfigClick);
			//
			// btnRConfig
			//
			this.btnRConfig.Location = new Point(504, 460);
			this.btnRConfig.Size = new Size(84, 26);
			this.btnRConfig.Text = "Cancel";
			this.btnRConfig.Click += new EventHandler(this.btnRConfigClick);
			//
			// MainForm
			//
			this.ClientSize = new Size(600, 560);
			this.Controls.Add(this.pnlOptions);
			this.Controls.Add(this.txtConsole);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.txtProgress);
			this.Controls.Add(this.dispLic);
			this.Controls.Add(this.btnEncode);
			this.Controls.Add(this.btnDecode);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOptions);
			this.Controls.Add(this.btnQuick);
			this.Controls.Add(this.lblQuick);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSaveTo);
			this.Controls.Add(this.saveToText);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Text = "Zero Encrypter";
			this.pnlOptions.ResumeLayout(false);
			this.pnlOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Places offset button i in a 16-column grid on the options panel, captioned with the
		/// passChars entry it appends.
		/// </summary>
		private Button offsetButton (int i, EventHandler click) {
			Button button = new Button();
			button.Location = new Point(12 + i % 16 * 36, 74 + i / 16 * 25);
			button.Size = new Size(34, 24);
			button.Text = this.encod.passChars[i].ToString();
			button.UseMnemonic = false;
			button.Click += click;
			this.pnlOptions.Controls.Add(button);
			return button;
		}
	}
}
