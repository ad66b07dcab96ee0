/*
 * Runs a fixed-size settings dialog whose left menu buttons each switch the page on the right, and
 * whose pages edit shortcut keys, a global-key option and a list of file types. The constructor
 * records each shortcut box's designer key in defaultKeys, and that dictionary then serves as the
 * set of all boxes. Load restores saved values from the registry, the box handlers edit them, and
 * OK writes them back under the HKCU key. OK then passes the checked file types to Background.exe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SkinControls;
using StringProtection;
using Microsoft.Win32;

#nullable enable
namespace RendaVo
{
	public partial class SetUpForm : BratatraForm
	{
		#region 控件定义
        /// <summary>
        /// Every field is assigned in InitializeComponent, so none may be read before it runs; the
        /// null! initializers only quiet the nullable checks.
        /// </summary>
        private BratatraButton menuButton2 = null!;
        private SkinControls.BratatraPanel page2Panel = null!;
        private BratatraButton menuButton3 = null!;
        private BratatraButton menuButton1 = null!;
        /// <summary>
        /// page1Panel is the only page left visible at start, matching menuButton1, which starts
        /// disabled.
        /// </summary>
        private SkinControls.BratatraPanel page1Panel = null!;
        private BratatraButton shortcutMenuButton = null!;
        private SkinControls.BratatraPanel shortcutPanel = null!;
        /// <summary>
        /// Red and empty at start; ShortcutKeys_KeyDown writes a conflict message here, and an
        /// accepted key or defaultKeysButton clears it.
        /// </summary>
        private System.Windows.Forms.Label hintLabel = null!;
        private System.Windows.Forms.Button defaultKeysButton = null!;
        private System.Windows.Forms.Label separatorLabel2 = null!;
        private System.Windows.Forms.Label separatorLabel1 = null!;
        private System.Windows.Forms.Label titleLabel1 = null!;
        /// <summary>
        /// globalKeyBox and all keyBox fields share the ShortcutKeys_KeyDown handler, so any
        /// per-box logic must work from the sender.
        /// </summary>
        private bratatraShortcutkeys globalKeyBox = null!;
        private System.Windows.Forms.CheckBox globalKeyCheckBox = null!;
        private System.Windows.Forms.Label titleLabel2 = null!;
        private System.Windows.Forms.Label keyLabel1 = null!;
        private bratatraShortcutkeys keyBox2 = null!;
        private System.Windows.Forms.Label keyLabel2 = null!;
        private bratatraShortcutkeys keyBox4 = null!;
        private System.Windows.Forms.Label keyLabel5 = null!;
        private bratatraShortcutkeys keyBox6 = null!;
        private System.Windows.Forms.Label keyLabel6 = null!;
        private bratatraShortcutkeys keyBox10 = null!;
        private System.Windows.Forms.Label keyLabel3 = null!;
        private bratatraShortcutkeys keyBox14 = null!;
        private System.Windows.Forms.Label keyLabel4 = null!;
        private bratatraShortcutkeys keyBox12 = null!;
        private System.Windows.Forms.Label keyLabel7 = null!;
        private bratatraShortcutkeys keyBox8 = null!;
        private System.Windows.Forms.Label keyLabel8 = null!;
        private bratatraShortcutkeys keyBox1 = null!;
        private System.Windows.Forms.Label keyLabel11 = null!;
        private bratatraShortcutkeys keyBox5 = null!;
        private System.Windows.Forms.Label keyLabel12 = null!;
        private bratatraShortcutkeys keyBox9 = null!;
        private System.Windows.Forms.Label keyLabel9 = null!;
        private bratatraShortcutkeys keyBox3 = null!;
        private System.Windows.Forms.Label keyLabel10 = null!;
        private bratatraShortcutkeys keyBox11 = null!;
        private System.Windows.Forms.Label keyLabel13 = null!;
        private bratatraShortcutkeys keyBox13 = null!;
        private System.Windows.Forms.Label keyLabel14 = null!;
        private bratatraShortcutkeys keyBox7 = null!;
        /// <summary>
        /// menuButton3, menuButton6, menuButton7 and menuButton8 have a null BindPanel, so clicking
        /// them has no page to show.
        /// </summary>
        private BratatraButton menuButton7 = null!;
        private BratatraButton menuButton6 = null!;
        private BratatraButton menuButton8 = null!;
        private BratatraButton fileTypeMenuButton = null!;
        /// <summary>
        /// Every page panel docks Fill inside pagePanel at the same 349x347 size, so only the
        /// Visible flag decides which page shows.
        /// </summary>
        private SkinControls.BratatraPanel fileTypePanel = null!;
        private System.Windows.Forms.Button fileTypeBottomButton = null!;
        private System.Windows.Forms.Button fileTypeTopButton = null!;
        /// <summary>
        /// Stored and passed on by each item's ToString() text, so renaming an item breaks the
        /// match with settings saved earlier.
        /// </summary>
        private System.Windows.Forms.CheckedListBox fileTypeList = null!;
        private System.Windows.Forms.Panel mainPanel = null!;
        private System.Windows.Forms.FlowLayoutPanel menuFlowPanel = null!;
        private System.Windows.Forms.Panel pagePanel = null!;
        private System.Windows.Forms.Button cancelButton = null!;
        private System.Windows.Forms.Button okButton = null!;
        #endregion

        #region 方法
        /// <summary>
        /// Builds the whole dialog with layout suspended. MinimumSize and MaximumSize are both
        /// 500x430, which fixes the form at that size.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RendaVo.SetUpForm));
            this.menuButton2 = new BratatraButton();
            this.page2Panel = new SkinControls.BratatraPanel();
            this.menuButton3 = new BratatraButton();
            this.menuButton1 = new BratatraButton();
            this.page1Panel = new SkinControls.BratatraPanel();
            this.shortcutMenuButton = new BratatraButton();
            this.shortcutPanel = new SkinControls.BratatraPanel();
            this.hintLabel = new System.Windows.Forms.Label();
            this.defaultKeysButton = new System.Windows.Forms.Button();
            this.separatorLabel2 = new System.Windows.Forms.Label();
            this.separatorLabel1 = new System.Windows.Forms.Label();
            this.titleLabel1 = new System.Windows.Forms.Label();
            this.globalKeyBox = new bratatraShortcutkeys();
            this.globalKeyCheckBox = new System.Windows.Forms.CheckBox();
            this.titleLabel2 = new System.Windows.Forms.Label();
            this.keyLabel1 = new System.Windows.Forms.Label();
            this.keyBox2 = new bratatraShortcutkeys();
            this.keyLabel2 = new System.Windows.Forms.Label();
            this.keyBox4 = new bratatraShortcutkeys();
            this.keyLabel5 = new System.Windows.Forms.Label();
            this.keyBox6 = new bratatraShortcutkeys();
            this.keyLabel6 = new System.Windows.Forms.Label();
            this.keyBox10 = new bratatraShortcutkeys();
            this.keyLabel3 = new System.Windows.Forms.Label();
            this.keyBox14 = new bratatraShortcutkeys();
            this.keyLabel4 = new System.Windows.Forms.Label();
            this.keyBox12 = new bratatraShortcutkeys();
            this.keyLabel7 = new System.Windows.Forms.Label();
            this.keyBox8 = new bratatraShortcutkeys();
            this.keyLabel8 = new System.Windows.Forms.Label();
            this.keyBox1 = new bratatraShortcutkeys();
            this.keyLabel11 = new System.Windows.Forms.Label();
            this.keyBox5 = new bratatraShortcutkeys();
            this.keyLabel12 = new System.Windows.Forms.Label();
            this.keyBox9 = new bratatraShortcutkeys();
            this.keyLabel9 = new System.Windows.Forms.Label();
            this.keyBox3 = new bratatraShortcutkeys();
            this.keyLabel10 = new System.Windows.Forms.Label();
            this.keyBox11 = new bratatraShortcutkeys();
            this.keyLabel13 = new System.Windows.Forms.Label();
            this.keyBox13 = new bratatraShortcutkeys();
            this.keyLabel14 = new System.Windows.Forms.Label();
            this.keyBox7 = new bratatraShortcutkeys();
            this.menuButton7 = new BratatraButton();
            this.menuButton6 = new BratatraButton();
            this.menuButton8 = new BratatraButton();
            this.fileTypeMenuButton = new BratatraButton();
            this.fileTypePanel = new SkinControls.BratatraPanel();
            this.fileTypeBottomButton = new System.Windows.Forms.Button();
            this.fileTypeTopButton = new System.Windows.Forms.Button();
            this.fileTypeList = new System.Windows.Forms.CheckedListBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.menuFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pagePanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.shortcutPanel.SuspendLayout();
            this.fileTypePanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.menuFlowPanel.SuspendLayout();
            this.pagePanel.SuspendLayout();
            this.SuspendLayout();
            this.contentPanel.Size = new System.Drawing.Size(486, 327);
            // menuButton2
            this.menuButton2.BackColor = System.Drawing.Color.Transparent;
            this.menuButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(17952))));
            this.menuButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.menuButton2.BindPanel = this.page2Panel;
            this.menuButton2.ImageCount = 3;
            this.menuButton2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(18002))));
            this.menuButton2.Images = new System.Drawing.Bitmap[8];
            this.menuButton2.Location = new System.Drawing.Point(3, 39);
            this.menuButton2.MouseState = 0;
            this.menuButton2.MouseImage = null;
            this.menuButton2.Name = StringTable.Get(18040);
            this.menuButton2.Size = new System.Drawing.Size(135, 30);
            this.menuButton2.State = 0;
            this.menuButton2.TabIndex = 2;
            this.menuButton2.TipText = StringTable.Get(18058);
            this.menuButton2.UpImage = null;
            this.menuButton2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // page2Panel
            this.page2Panel.BackImage = null;
            this.page2Panel.BorderVisible = false;
            this.page2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page2Panel.Location = new System.Drawing.Point(0, 0);
            this.page2Panel.Name = StringTable.Get(18066);
            this.page2Panel.Size = new System.Drawing.Size(349, 347);
            this.page2Panel.TabIndex = 9;
            this.page2Panel.Tag = StringTable.Get(18082);
            this.page2Panel.Visible = false;
            // menuButton3
            this.menuButton3.BackColor = System.Drawing.Color.Transparent;
            this.menuButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(18100))));
            this.menuButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.menuButton3.BindPanel = null;
            this.menuButton3.ImageCount = 3;
            this.menuButton3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(18156))));
            this.menuButton3.Images = new System.Drawing.Bitmap[8];
            this.menuButton3.Location = new System.Drawing.Point(3, 75);
            this.menuButton3.MouseState = 0;
            this.menuButton3.MouseImage = null;
            this.menuButton3.Name = StringTable.Get(18200);
            this.menuButton3.Size = new System.Drawing.Size(135, 30);
            this.menuButton3.State = 0;
            this.menuButton3.TabIndex = 3;
            this.menuButton3.TipText = StringTable.Get(18224);
            this.menuButton3.UpImage = null;
            this.menuButton3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // menuButton1
            this.menuButton1.BackColor = System.Drawing.Color.Transparent;
            this.menuButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(18232))));
            this.menuButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.menuButton1.BindPanel = this.page1Panel;
            this.menuButton1.Enabled = false;
            this.menuButton1.ImageCount = 3;
            this.menuButton1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(18288))));
            this.menuButton1.Images = new System.Drawing.Bitmap[8];
            this.menuButton1.Location = new System.Drawing.Point(3, 3);
            this.menuButton1.MouseState = 0;
            this.menuButton1.MouseImage = null;
            this.menuButton1.Name = StringTable.Get(18332);
            this.menuButton1.Size = new System.Drawing.Size(135, 30);
            this.menuButton1.State = 0;
            this.menuButton1.TabIndex = 1;
            this.menuButton1.TipText = StringTable.Get(18356);
            this.menuButton1.UpImage = null;
            this.menuButton1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // page1Panel
            this.page1Panel.BackImage = null;
            this.page1Panel.BorderVisible = false;
            this.page1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page1Panel.Location = new System.Drawing.Point(0, 0);
            this.page1Panel.Name = StringTable.Get(18364);
            this.page1Panel.Size = new System.Drawing.Size(349, 347);
            this.page1Panel.TabIndex = 9;
            this.page1Panel.Tag = StringTable.Get(18386);
            // shortcutMenuButton
            this.shortcutMenuButton.BackColor = System.Drawing.Color.Transparent;
            this.shortcutMenuButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(18410))));
            this.shortcutMenuButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.shortcutMenuButton.BindPanel = this.shortcutPanel;
            this.shortcutMenuButton.ImageCount = 3;
            this.shortcutMenuButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(18476))));
            this.shortcutMenuButton.Images = new System.Drawing.Bitmap[8];
            this.shortcutMenuButton.Location = new System.Drawing.Point(3, 111);
            this.shortcutMenuButton.MouseState = 0;
            this.shortcutMenuButton.MouseImage = null;
            this.shortcutMenuButton.Name = StringTable.Get(18530);
            this.shortcutMenuButton.Size = new System.Drawing.Size(135, 30);
            this.shortcutMenuButton.State = 0;
            this.shortcutMenuButton.TabIndex = 4;
            this.shortcutMenuButton.TipText = StringTable.Get(18564);
            this.shortcutMenuButton.UpImage = null;
            this.shortcutMenuButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // shortcutPanel
            this.shortcutPanel.BackImage = null;
            this.shortcutPanel.BorderVisible = false;
            this.shortcutPanel.Controls.Add(this.hintLabel);
            this.shortcutPanel.Controls.Add(this.defaultKeysButton);
            this.shortcutPanel.Controls.Add(this.separatorLabel2);
            this.shortcutPanel.Controls.Add(this.separatorLabel1);
            this.shortcutPanel.Controls.Add(this.titleLabel1);
            this.shortcutPanel.Controls.Add(this.globalKeyBox);
            this.shortcutPanel.Controls.Add(this.globalKeyCheckBox);
            this.shortcutPanel.Controls.Add(this.titleLabel2);
            this.shortcutPanel.Controls.Add(this.keyLabel1);
            this.shortcutPanel.Controls.Add(this.keyBox2);
            this.shortcutPanel.Controls.Add(this.keyLabel2);
            this.shortcutPanel.Controls.Add(this.keyBox4);
            this.shortcutPanel.Controls.Add(this.keyLabel5);
            this.shortcutPanel.Controls.Add(this.keyBox6);
            this.shortcutPanel.Controls.Add(this.keyLabel6);
            this.shortcutPanel.Controls.Add(this.keyBox10);
            this.shortcutPanel.Controls.Add(this.keyLabel3);
            this.shortcutPanel.Controls.Add(this.keyBox14);
            this.shortcutPanel.Controls.Add(this.keyLabel4);
            this.shortcutPanel.Controls.Add(this.keyBox12);
            this.shortcutPanel.Controls.Add(this.keyLabel7);
            this.shortcutPanel.Controls.Add(this.keyBox8);
            this.shortcutPanel.Controls.Add(this.keyLabel8);
            this.shortcutPanel.Controls.Add(this.keyBox1);
            this.shortcutPanel.Controls.Add(this.keyLabel11);
            this.shortcutPanel.Controls.Add(this.keyBox5);
            this.shortcutPanel.Controls.Add(this.keyLabel12);
            this.shortcutPanel.Controls.Add(this.keyBox9);
            this.shortcutPanel.Controls.Add(this.keyLabel9);
            this.shortcutPanel.Controls.Add(this.keyBox3);
            this.shortcutPanel.Controls.Add(this.keyLabel10);
            this.shortcutPanel.Controls.Add(this.keyBox11);
            this.shortcutPanel.Controls.Add(this.keyLabel13);
            this.shortcutPanel.Controls.Add(this.keyBox13);
            this.shortcutPanel.Controls.Add(this.keyLabel14);
            this.shortcutPanel.Controls.Add(this.keyBox7);
            this.shortcutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortcutPanel.Location = new System.Drawing.Point(0, 0);
            this.shortcutPanel.Name = StringTable.Get(18574);
            this.shortcutPanel.Size = new System.Drawing.Size(349, 347);
            this.shortcutPanel.TabIndex = 39;
            this.shortcutPanel.Tag = StringTable.Get(18606);
            this.shortcutPanel.Visible = false;
            // hintLabel
            this.hintLabel.AutoSize = true;
            this.hintLabel.ForeColor = System.Drawing.Color.Red;
            this.hintLabel.Location = new System.Drawing.Point(31, 321);
            this.hintLabel.Name = StringTable.Get(18640);
            this.hintLabel.Size = new System.Drawing.Size(0, 12);
            this.hintLabel.TabIndex = 44;
            // defaultKeysButton
            this.defaultKeysButton.Location = new System.Drawing.Point(227, 315);
            this.defaultKeysButton.Name = StringTable.Get(18656);
            this.defaultKeysButton.Size = new System.Drawing.Size(75, 23);
            this.defaultKeysButton.TabIndex = 43;
            this.defaultKeysButton.Text = StringTable.Get(18694);
            this.defaultKeysButton.UseVisualStyleBackColor = true;
            this.defaultKeysButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.defaultKeysButton_MouseClick);
            // separatorLabel2
            this.separatorLabel2.BackColor = System.Drawing.Color.Silver;
            this.separatorLabel2.Location = new System.Drawing.Point(21, 99);
            this.separatorLabel2.Name = StringTable.Get(18706);
            this.separatorLabel2.Size = new System.Drawing.Size(315, 1);
            this.separatorLabel2.TabIndex = 42;
            // separatorLabel1
            this.separatorLabel1.BackColor = System.Drawing.Color.Silver;
            this.separatorLabel1.Location = new System.Drawing.Point(17, 34);
            this.separatorLabel1.Name = StringTable.Get(18730);
            this.separatorLabel1.Size = new System.Drawing.Size(315, 1);
            this.separatorLabel1.TabIndex = 41;
            // titleLabel1
            this.titleLabel1.AutoSize = true;
            this.titleLabel1.Font = new System.Drawing.Font(StringTable.Get(18754), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel1.Location = new System.Drawing.Point(18, 15);
            this.titleLabel1.Name = StringTable.Get(18762);
            this.titleLabel1.Size = new System.Drawing.Size(44, 12);
            this.titleLabel1.TabIndex = 40;
            this.titleLabel1.Text = StringTable.Get(18786);
            // globalKeyBox
            this.globalKeyBox.HotKey = StringTable.Get(18796);
            this.globalKeyBox.Location = new System.Drawing.Point(126, 37);
            this.globalKeyBox.Name = StringTable.Get(18802);
            this.globalKeyBox.Size = new System.Drawing.Size(145, 22);
            this.globalKeyBox.TabIndex = 3;
            this.globalKeyBox.Tag = StringTable.Get(18846);
            this.globalKeyBox.UnderlineColor = System.Drawing.Color.White;
            this.globalKeyBox.Watermark = null;
            this.globalKeyBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // globalKeyCheckBox
            this.globalKeyCheckBox.AutoSize = true;
            this.globalKeyCheckBox.Checked = true;
            this.globalKeyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.globalKeyCheckBox.Location = new System.Drawing.Point(37, 43);
            this.globalKeyCheckBox.Name = StringTable.Get(18856);
            this.globalKeyCheckBox.Size = new System.Drawing.Size(84, 16);
            this.globalKeyCheckBox.TabIndex = 2;
            this.globalKeyCheckBox.Tag = StringTable.Get(18892);
            this.globalKeyCheckBox.Text = StringTable.Get(18906);
            this.globalKeyCheckBox.UseVisualStyleBackColor = true;
            // titleLabel2
            this.titleLabel2.AutoSize = true;
            this.titleLabel2.Font = new System.Drawing.Font(StringTable.Get(18920), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel2.Location = new System.Drawing.Point(18, 82);
            this.titleLabel2.Name = StringTable.Get(18928);
            this.titleLabel2.Size = new System.Drawing.Size(70, 12);
            this.titleLabel2.TabIndex = 4;
            this.titleLabel2.Text = StringTable.Get(18980);
            // keyLabel1
            this.keyLabel1.AutoSize = true;
            this.keyLabel1.Location = new System.Drawing.Point(21, 121);
            this.keyLabel1.Name = StringTable.Get(18994);
            this.keyLabel1.Size = new System.Drawing.Size(59, 12);
            this.keyLabel1.TabIndex = 5;
            this.keyLabel1.Text = StringTable.Get(19022);
            // keyBox2
            this.keyBox2.HotKey = StringTable.Get(19036);
            this.keyBox2.Location = new System.Drawing.Point(243, 118);
            this.keyBox2.Name = StringTable.Get(19042);
            this.keyBox2.Size = new System.Drawing.Size(84, 22);
            this.keyBox2.TabIndex = 14;
            this.keyBox2.Tag = StringTable.Get(19062);
            this.keyBox2.UnderlineColor = System.Drawing.Color.White;
            this.keyBox2.Watermark = null;
            this.keyBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel2
            this.keyLabel2.AutoSize = true;
            this.keyLabel2.Location = new System.Drawing.Point(184, 121);
            this.keyLabel2.Name = StringTable.Get(19070);
            this.keyLabel2.Size = new System.Drawing.Size(53, 12);
            this.keyLabel2.TabIndex = 13;
            this.keyLabel2.Text = StringTable.Get(19088);
            // keyBox4
            this.keyBox4.HotKey = StringTable.Get(19100);
            this.keyBox4.Location = new System.Drawing.Point(243, 146);
            this.keyBox4.Name = StringTable.Get(19106);
            this.keyBox4.Size = new System.Drawing.Size(84, 22);
            this.keyBox4.TabIndex = 22;
            this.keyBox4.Tag = StringTable.Get(19146);
            this.keyBox4.UnderlineColor = System.Drawing.Color.White;
            this.keyBox4.Watermark = null;
            this.keyBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel5
            this.keyLabel5.AutoSize = true;
            this.keyLabel5.Location = new System.Drawing.Point(23, 177);
            this.keyLabel5.Name = StringTable.Get(19154);
            this.keyLabel5.Size = new System.Drawing.Size(53, 12);
            this.keyLabel5.TabIndex = 15;
            this.keyLabel5.Text = StringTable.Get(19182);
            // keyBox6
            this.keyBox6.HotKey = StringTable.Get(19196);
            this.keyBox6.Location = new System.Drawing.Point(243, 174);
            this.keyBox6.Name = StringTable.Get(19202);
            this.keyBox6.Size = new System.Drawing.Size(84, 22);
            this.keyBox6.TabIndex = 18;
            this.keyBox6.Tag = StringTable.Get(19222);
            this.keyBox6.UnderlineColor = System.Drawing.Color.White;
            this.keyBox6.Watermark = null;
            this.keyBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel6
            this.keyLabel6.AutoSize = true;
            this.keyLabel6.Location = new System.Drawing.Point(184, 177);
            this.keyLabel6.Name = StringTable.Get(19232);
            this.keyLabel6.Size = new System.Drawing.Size(53, 12);
            this.keyLabel6.TabIndex = 17;
            this.keyLabel6.Text = StringTable.Get(19250);
            // keyBox10
            this.keyBox10.HotKey = StringTable.Get(19264);
            this.keyBox10.Location = new System.Drawing.Point(243, 231);
            this.keyBox10.Name = StringTable.Get(19270);
            this.keyBox10.Size = new System.Drawing.Size(84, 22);
            this.keyBox10.TabIndex = 34;
            this.keyBox10.Tag = StringTable.Get(19290);
            this.keyBox10.UnderlineColor = System.Drawing.Color.White;
            this.keyBox10.Watermark = null;
            this.keyBox10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel3
            this.keyLabel3.AutoSize = true;
            this.keyLabel3.Location = new System.Drawing.Point(23, 149);
            this.keyLabel3.Name = StringTable.Get(19298);
            this.keyLabel3.Size = new System.Drawing.Size(53, 12);
            this.keyLabel3.TabIndex = 19;
            this.keyLabel3.Text = StringTable.Get(19320);
            // keyBox14
            this.keyBox14.HotKey = StringTable.Get(19332);
            this.keyBox14.Location = new System.Drawing.Point(243, 287);
            this.keyBox14.Name = StringTable.Get(19338);
            this.keyBox14.Size = new System.Drawing.Size(84, 22);
            this.keyBox14.TabIndex = 38;
            this.keyBox14.Tag = StringTable.Get(19378);
            this.keyBox14.UnderlineColor = System.Drawing.Color.White;
            this.keyBox14.Watermark = null;
            this.keyBox14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel4
            this.keyLabel4.AutoSize = true;
            this.keyLabel4.Location = new System.Drawing.Point(184, 149);
            this.keyLabel4.Name = StringTable.Get(19390);
            this.keyLabel4.Size = new System.Drawing.Size(53, 12);
            this.keyLabel4.TabIndex = 21;
            this.keyLabel4.Text = StringTable.Get(19422);
            // keyBox12
            this.keyBox12.HotKey = StringTable.Get(19434);
            this.keyBox12.Location = new System.Drawing.Point(243, 259);
            this.keyBox12.Name = StringTable.Get(19440);
            this.keyBox12.Size = new System.Drawing.Size(84, 22);
            this.keyBox12.TabIndex = 30;
            this.keyBox12.Tag = StringTable.Get(19478);
            this.keyBox12.UnderlineColor = System.Drawing.Color.White;
            this.keyBox12.Watermark = null;
            this.keyBox12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel7
            this.keyLabel7.AutoSize = true;
            this.keyLabel7.Location = new System.Drawing.Point(23, 205);
            this.keyLabel7.Name = StringTable.Get(19490);
            this.keyLabel7.Size = new System.Drawing.Size(53, 12);
            this.keyLabel7.TabIndex = 23;
            this.keyLabel7.Text = StringTable.Get(19520);
            // keyBox8
            this.keyBox8.HotKey = StringTable.Get(19532);
            this.keyBox8.Location = new System.Drawing.Point(243, 202);
            this.keyBox8.Name = StringTable.Get(19538);
            this.keyBox8.Size = new System.Drawing.Size(84, 22);
            this.keyBox8.TabIndex = 26;
            this.keyBox8.Tag = StringTable.Get(19578);
            this.keyBox8.UnderlineColor = System.Drawing.Color.White;
            this.keyBox8.Watermark = null;
            this.keyBox8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel8
            this.keyLabel8.AutoSize = true;
            this.keyLabel8.Location = new System.Drawing.Point(184, 205);
            this.keyLabel8.Name = StringTable.Get(19586);
            this.keyLabel8.Size = new System.Drawing.Size(53, 12);
            this.keyLabel8.TabIndex = 25;
            this.keyLabel8.Text = StringTable.Get(19624);
            // keyBox1
            this.keyBox1.HotKey = StringTable.Get(19636);
            this.keyBox1.Location = new System.Drawing.Point(83, 118);
            this.keyBox1.Name = StringTable.Get(19642);
            this.keyBox1.Size = new System.Drawing.Size(84, 22);
            this.keyBox1.TabIndex = 12;
            this.keyBox1.Tag = StringTable.Get(19672);
            this.keyBox1.UnderlineColor = System.Drawing.Color.White;
            this.keyBox1.Watermark = null;
            this.keyBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel11
            this.keyLabel11.AutoSize = true;
            this.keyLabel11.Location = new System.Drawing.Point(23, 262);
            this.keyLabel11.Name = StringTable.Get(19684);
            this.keyLabel11.Size = new System.Drawing.Size(53, 12);
            this.keyLabel11.TabIndex = 27;
            this.keyLabel11.Text = StringTable.Get(19716);
            // keyBox5
            this.keyBox5.HotKey = StringTable.Get(19730);
            this.keyBox5.Location = new System.Drawing.Point(83, 174);
            this.keyBox5.Name = StringTable.Get(19736);
            this.keyBox5.Size = new System.Drawing.Size(84, 22);
            this.keyBox5.TabIndex = 16;
            this.keyBox5.Tag = StringTable.Get(19766);
            this.keyBox5.UnderlineColor = System.Drawing.Color.White;
            this.keyBox5.Watermark = null;
            this.keyBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel12
            this.keyLabel12.AutoSize = true;
            this.keyLabel12.Location = new System.Drawing.Point(184, 262);
            this.keyLabel12.Name = StringTable.Get(19776);
            this.keyLabel12.Size = new System.Drawing.Size(53, 12);
            this.keyLabel12.TabIndex = 29;
            this.keyLabel12.Text = StringTable.Get(19812);
            // keyBox9
            this.keyBox9.HotKey = StringTable.Get(19824);
            this.keyBox9.Location = new System.Drawing.Point(83, 231);
            this.keyBox9.Name = StringTable.Get(19830);
            this.keyBox9.Size = new System.Drawing.Size(84, 22);
            this.keyBox9.TabIndex = 32;
            this.keyBox9.Tag = StringTable.Get(19860);
            this.keyBox9.UnderlineColor = System.Drawing.Color.White;
            this.keyBox9.Watermark = null;
            this.keyBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel9
            this.keyLabel9.AutoSize = true;
            this.keyLabel9.Location = new System.Drawing.Point(23, 234);
            this.keyLabel9.Name = StringTable.Get(19870);
            this.keyLabel9.Size = new System.Drawing.Size(53, 12);
            this.keyLabel9.TabIndex = 31;
            this.keyLabel9.Text = StringTable.Get(19898);
            // keyBox3
            this.keyBox3.HotKey = StringTable.Get(19912);
            this.keyBox3.Location = new System.Drawing.Point(83, 146);
            this.keyBox3.Name = StringTable.Get(19918);
            this.keyBox3.Size = new System.Drawing.Size(84, 22);
            this.keyBox3.TabIndex = 20;
            this.keyBox3.Tag = StringTable.Get(19942);
            this.keyBox3.UnderlineColor = System.Drawing.Color.White;
            this.keyBox3.Watermark = null;
            this.keyBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel10
            this.keyLabel10.AutoSize = true;
            this.keyLabel10.Location = new System.Drawing.Point(184, 234);
            this.keyLabel10.Name = StringTable.Get(19950);
            this.keyLabel10.Size = new System.Drawing.Size(53, 12);
            this.keyLabel10.TabIndex = 33;
            this.keyLabel10.Text = StringTable.Get(19968);
            // keyBox11
            this.keyBox11.HotKey = StringTable.Get(19980);
            this.keyBox11.Location = new System.Drawing.Point(83, 259);
            this.keyBox11.Name = StringTable.Get(19986);
            this.keyBox11.Size = new System.Drawing.Size(84, 22);
            this.keyBox11.TabIndex = 28;
            this.keyBox11.Tag = StringTable.Get(20020);
            this.keyBox11.UnderlineColor = System.Drawing.Color.White;
            this.keyBox11.Watermark = null;
            this.keyBox11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel13
            this.keyLabel13.AutoSize = true;
            this.keyLabel13.Location = new System.Drawing.Point(23, 290);
            this.keyLabel13.Name = StringTable.Get(20030);
            this.keyLabel13.Size = new System.Drawing.Size(53, 12);
            this.keyLabel13.TabIndex = 35;
            this.keyLabel13.Text = StringTable.Get(20064);
            // keyBox13
            this.keyBox13.HotKey = StringTable.Get(20078);
            this.keyBox13.Location = new System.Drawing.Point(83, 287);
            this.keyBox13.Name = StringTable.Get(20084);
            this.keyBox13.Size = new System.Drawing.Size(84, 22);
            this.keyBox13.TabIndex = 36;
            this.keyBox13.Tag = StringTable.Get(20126);
            this.keyBox13.UnderlineColor = System.Drawing.Color.White;
            this.keyBox13.Watermark = null;
            this.keyBox13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // keyLabel14
            this.keyLabel14.AutoSize = true;
            this.keyLabel14.Location = new System.Drawing.Point(184, 290);
            this.keyLabel14.Name = StringTable.Get(20136);
            this.keyLabel14.Size = new System.Drawing.Size(53, 12);
            this.keyLabel14.TabIndex = 37;
            this.keyLabel14.Text = StringTable.Get(20174);
            // keyBox7
            this.keyBox7.HotKey = StringTable.Get(20186);
            this.keyBox7.Location = new System.Drawing.Point(83, 202);
            this.keyBox7.Name = StringTable.Get(20192);
            this.keyBox7.Size = new System.Drawing.Size(84, 22);
            this.keyBox7.TabIndex = 24;
            this.keyBox7.Tag = StringTable.Get(20224);
            this.keyBox7.UnderlineColor = System.Drawing.Color.White;
            this.keyBox7.Watermark = null;
            this.keyBox7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutKeys_KeyDown);
            // menuButton7
            this.menuButton7.BackColor = System.Drawing.Color.Transparent;
            this.menuButton7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20232))));
            this.menuButton7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.menuButton7.BindPanel = null;
            this.menuButton7.ImageCount = 3;
            this.menuButton7.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20288))));
            this.menuButton7.Images = new System.Drawing.Bitmap[8];
            this.menuButton7.Location = new System.Drawing.Point(3, 219);
            this.menuButton7.MouseState = 0;
            this.menuButton7.MouseImage = null;
            this.menuButton7.Name = StringTable.Get(20332);
            this.menuButton7.Size = new System.Drawing.Size(135, 30);
            this.menuButton7.State = 0;
            this.menuButton7.TabIndex = 6;
            this.menuButton7.TipText = StringTable.Get(20356);
            this.menuButton7.UpImage = null;
            this.menuButton7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // menuButton6
            this.menuButton6.BackColor = System.Drawing.Color.Transparent;
            this.menuButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20364))));
            this.menuButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.menuButton6.BindPanel = null;
            this.menuButton6.ImageCount = 3;
            this.menuButton6.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20416))));
            this.menuButton6.Images = new System.Drawing.Bitmap[8];
            this.menuButton6.Location = new System.Drawing.Point(3, 183);
            this.menuButton6.MouseState = 0;
            this.menuButton6.MouseImage = null;
            this.menuButton6.Name = StringTable.Get(20456);
            this.menuButton6.Size = new System.Drawing.Size(135, 30);
            this.menuButton6.State = 0;
            this.menuButton6.TabIndex = 7;
            this.menuButton6.TipText = StringTable.Get(20476);
            this.menuButton6.UpImage = null;
            this.menuButton6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // menuButton8
            this.menuButton8.BackColor = System.Drawing.Color.Transparent;
            this.menuButton8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20484))));
            this.menuButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.menuButton8.BindPanel = null;
            this.menuButton8.ImageCount = 3;
            this.menuButton8.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20552))));
            this.menuButton8.Images = new System.Drawing.Bitmap[8];
            this.menuButton8.Location = new System.Drawing.Point(3, 255);
            this.menuButton8.MouseState = 0;
            this.menuButton8.MouseImage = null;
            this.menuButton8.Name = StringTable.Get(20608);
            this.menuButton8.Size = new System.Drawing.Size(135, 30);
            this.menuButton8.State = 0;
            this.menuButton8.TabIndex = 8;
            this.menuButton8.TipText = StringTable.Get(20644);
            this.menuButton8.UpImage = null;
            this.menuButton8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // fileTypeMenuButton
            this.fileTypeMenuButton.BackColor = System.Drawing.Color.Transparent;
            this.fileTypeMenuButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20652))));
            this.fileTypeMenuButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fileTypeMenuButton.BindPanel = this.fileTypePanel;
            this.fileTypeMenuButton.ImageCount = 3;
            this.fileTypeMenuButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(20716))));
            this.fileTypeMenuButton.Images = new System.Drawing.Bitmap[8];
            this.fileTypeMenuButton.Location = new System.Drawing.Point(3, 147);
            this.fileTypeMenuButton.MouseState = 0;
            this.fileTypeMenuButton.MouseImage = null;
            this.fileTypeMenuButton.Name = StringTable.Get(20768);
            this.fileTypeMenuButton.Size = new System.Drawing.Size(135, 30);
            this.fileTypeMenuButton.State = 0;
            this.fileTypeMenuButton.TabIndex = 5;
            this.fileTypeMenuButton.Tag = "";
            this.fileTypeMenuButton.TipText = StringTable.Get(20800);
            this.fileTypeMenuButton.UpImage = null;
            this.fileTypeMenuButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // fileTypePanel
            this.fileTypePanel.BackImage = null;
            this.fileTypePanel.BorderVisible = false;
            this.fileTypePanel.Controls.Add(this.fileTypeBottomButton);
            this.fileTypePanel.Controls.Add(this.fileTypeTopButton);
            this.fileTypePanel.Controls.Add(this.fileTypeList);
            this.fileTypePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileTypePanel.Location = new System.Drawing.Point(0, 0);
            this.fileTypePanel.Name = StringTable.Get(20812);
            this.fileTypePanel.Size = new System.Drawing.Size(349, 347);
            this.fileTypePanel.TabIndex = 45;
            this.fileTypePanel.Tag = StringTable.Get(20842);
            this.fileTypePanel.Visible = false;
            // fileTypeBottomButton
            this.fileTypeBottomButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fileTypeBottomButton.Location = new System.Drawing.Point(259, 77);
            this.fileTypeBottomButton.Name = StringTable.Get(20874);
            this.fileTypeBottomButton.Size = new System.Drawing.Size(90, 22);
            this.fileTypeBottomButton.TabIndex = 4;
            this.fileTypeBottomButton.Text = StringTable.Get(20892);
            this.fileTypeBottomButton.UseVisualStyleBackColor = true;
            this.fileTypeBottomButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fileTypeBottomButton_MouseClick);
            // fileTypeTopButton
            this.fileTypeTopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fileTypeTopButton.Location = new System.Drawing.Point(259, 29);
            this.fileTypeTopButton.Name = StringTable.Get(20904);
            this.fileTypeTopButton.Size = new System.Drawing.Size(90, 22);
            this.fileTypeTopButton.TabIndex = 3;
            this.fileTypeTopButton.Text = StringTable.Get(20940);
            this.fileTypeTopButton.UseVisualStyleBackColor = true;
            this.fileTypeTopButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fileTypeTopButton_MouseClick);
            // fileTypeList
            this.fileTypeList.BackColor = System.Drawing.SystemColors.Window;
            this.fileTypeList.CheckOnClick = true;
            this.fileTypeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.fileTypeList.FormattingEnabled = true;
            this.fileTypeList.Items.AddRange(new object[] {
                StringTable.Get(20948),
                StringTable.Get(20960),
                StringTable.Get(20972),
                StringTable.Get(20984),
                StringTable.Get(20996),
                StringTable.Get(21008),
                StringTable.Get(21022),
                StringTable.Get(21036),
                StringTable.Get(21048),
                StringTable.Get(21060),
                StringTable.Get(21072),
                StringTable.Get(21084),
                StringTable.Get(21094),
                StringTable.Get(21106),
                StringTable.Get(21118),
                StringTable.Get(21130),
                StringTable.Get(21140),
                StringTable.Get(21152),
                StringTable.Get(21164),
                StringTable.Get(21176),
                StringTable.Get(21188),
                StringTable.Get(21200),
                StringTable.Get(21212),
                StringTable.Get(21226),
                StringTable.Get(21238),
                StringTable.Get(21250),
                StringTable.Get(21262),
                StringTable.Get(21274),
                StringTable.Get(21286),
                StringTable.Get(21298),
                StringTable.Get(21310),
                StringTable.Get(21324),
                StringTable.Get(21336),
                StringTable.Get(21348),
                StringTable.Get(21360),
                StringTable.Get(21372),
                StringTable.Get(21386),
                StringTable.Get(21398),
                StringTable.Get(21412),
                StringTable.Get(21426),
                StringTable.Get(21438),
                StringTable.Get(21450),
                StringTable.Get(21462),
                StringTable.Get(21474),
                StringTable.Get(21486),
                StringTable.Get(21498),
                StringTable.Get(21510),
                StringTable.Get(21522),
                StringTable.Get(21532),
                StringTable.Get(21544),
                StringTable.Get(21554),
                StringTable.Get(21568),
                StringTable.Get(21580),
                StringTable.Get(21592),
                StringTable.Get(21604),
                StringTable.Get(21614),
                StringTable.Get(21624),
                StringTable.Get(21636),
                StringTable.Get(21648),
                StringTable.Get(21660),
                StringTable.Get(21674),
                StringTable.Get(21686),
                StringTable.Get(21698),
                StringTable.Get(21710),
                StringTable.Get(21722),
                StringTable.Get(21734),
                StringTable.Get(21746),
                StringTable.Get(21758),
                StringTable.Get(21770),
                StringTable.Get(21780),
                StringTable.Get(21792)});
            this.fileTypeList.Location = new System.Drawing.Point(0, 0);
            this.fileTypeList.Name = StringTable.Get(21804);
            this.fileTypeList.Size = new System.Drawing.Size(253, 347);
            this.fileTypeList.TabIndex = 2;
            // mainPanel
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(36, 36, 36);
            this.mainPanel.Controls.Add(this.menuFlowPanel);
            this.mainPanel.Controls.Add(this.pagePanel);
            this.mainPanel.Location = new System.Drawing.Point(6, 36);
            this.mainPanel.Name = StringTable.Get(21842);
            this.mainPanel.Size = new System.Drawing.Size(490, 353);
            this.mainPanel.TabIndex = 11;
            // menuFlowPanel
            this.menuFlowPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.menuFlowPanel.BackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.menuFlowPanel.Controls.Add(this.menuButton1);
            this.menuFlowPanel.Controls.Add(this.menuButton2);
            this.menuFlowPanel.Controls.Add(this.menuButton3);
            this.menuFlowPanel.Controls.Add(this.shortcutMenuButton);
            this.menuFlowPanel.Controls.Add(this.fileTypeMenuButton);
            this.menuFlowPanel.Controls.Add(this.menuButton6);
            this.menuFlowPanel.Controls.Add(this.menuButton7);
            this.menuFlowPanel.Controls.Add(this.menuButton8);
            this.menuFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.menuFlowPanel.Name = StringTable.Get(21858);
            this.menuFlowPanel.Size = new System.Drawing.Size(135, 350);
            this.menuFlowPanel.TabIndex = 12;
            // pagePanel
            this.pagePanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pagePanel.Controls.Add(this.page1Panel);
            this.pagePanel.Controls.Add(this.shortcutPanel);
            this.pagePanel.Controls.Add(this.fileTypePanel);
            this.pagePanel.Controls.Add(this.page2Panel);
            this.pagePanel.Location = new System.Drawing.Point(138, 3);
            this.pagePanel.Name = StringTable.Get(21878);
            this.pagePanel.Size = new System.Drawing.Size(349, 347);
            this.pagePanel.TabIndex = 11;
            // cancelButton
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(371, 398);
            this.cancelButton.Name = StringTable.Get(21900);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = StringTable.Get(21916);
            this.cancelButton.UseVisualStyleBackColor = true;
            // okButton
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(290, 398);
            this.okButton.Name = StringTable.Get(21924);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 13;
            this.okButton.Text = StringTable.Get(21946);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.okButton_MouseClick);
            // SetUpForm
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BacklightImg = ((System.Drawing.Bitmap)(resources.GetObject("$this.BacklightImg")));
            this.BacklightLTRB = new System.Drawing.Rectangle(10, 40, 10, 70);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(500, 430);
            this.CloseFigureGroup = 5;
            this.CloseImage = ((System.Drawing.Bitmap)(resources.GetObject(StringTable.Get(21994))));
            this.ContentPanelBox = false;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.mainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(22030))));
            this.IsResize = false;
            this.MaximizeBox = false;
            this.Maximized = false;
            this.MaximumSize = new System.Drawing.Size(500, 430);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 430);
            this.Name = "SetUpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = StringTable.Get(22076);
            this.Load += new System.EventHandler(this.SetUpForm_Load);
            this.Controls.SetChildIndex(this.contentPanel, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.shortcutPanel.ResumeLayout(false);
            this.shortcutPanel.PerformLayout();
            this.fileTypePanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.menuFlowPanel.ResumeLayout(false);
            this.pagePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 每个快捷键框和 InitializeComponent 给它的默认快捷键
        /// </summary>
        private readonly Dictionary<bratatraShortcutkeys, string> defaultKeys = new Dictionary<bratatraShortcutkeys, string>();

        /// <summary>
        /// 设置保存在 HKCU 下的这个键里
        /// </summary>
        private const string SettingsKey = @"Software\RendaVo";

        /// <summary>
        /// Defaults must be captured after InitializeComponent sets HotKey and before Load
        /// overwrites it from the registry.
        /// </summary>
        public SetUpForm()
        {
            InitializeComponent();
            // OfType scans only the direct children of shortcutPanel, which are globalKeyBox and
            // keyBox1 to keyBox14, so fifteen entries are recorded.
            foreach (bratatraShortcutkeys keyBox in this.shortcutPanel.Controls.OfType<bratatraShortcutkeys>())
            {
                // These keys are the only list of shortcut boxes used for conflict checks, saving
                // and loading, so a new box must sit directly in shortcutPanel.
                this.defaultKeys.Add(keyBox, keyBox.HotKey);
            }
        }

        /// <summary>
        /// 显示按钮对应的设置页，禁用这个按钮、启用其他按钮；没有对应页的按钮什么都不做
        /// </summary>
        private void MenuButton_MouseClick(object sender, MouseEventArgs e)
        {
            BratatraButton button = (BratatraButton)sender;
            // A button with no page returns here, leaving the visible page and the enabled states
            // as they were.
            if (button.BindPanel == null) return;
            foreach (Control page in this.pagePanel.Controls)
            {
                // Every child of pagePanel is visited, so exactly the bound page ends up visible
                // and the rest are hidden.
                page.Visible = page == button.BindPanel;
            }
            foreach (Control menuButton in this.menuFlowPanel.Controls)
            {
                // The clicked button is disabled to mark the current page; e.g. clicking
                // shortcutMenuButton re-enables menuButton1, which starts disabled.
                menuButton.Enabled = menuButton != button;
            }
        }

        /// <summary>
        /// 按下的组合键成为这个框的快捷键；已被其他框占用时拒绝并提示
        /// </summary>
        private void ShortcutKeys_KeyDown(object sender, KeyEventArgs e)
        {
            bratatraShortcutkeys keyBox = (bratatraShortcutkeys)sender;
            // Set before any return, so even bare modifier presses never type characters into the
            // box.
            e.SuppressKeyPress = true;
            // A lone Ctrl, Shift or Alt press returns so the box waits; holding Ctrl and pressing
            // S then arrives as one KeyDown whose KeyData is Control|S.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu) return;
            // KeysConverter turns Control|S into the text "Ctrl+S"; that text is what HotKey holds
            // and what the conflict check compares by exact string equality.
            string hotKey = new KeysConverter().ConvertToString(e.KeyData);
            // The box itself is excluded, so pressing its current key again is accepted, while a
            // clash leaves this box's key unchanged.
            if (this.defaultKeys.Keys.Any(other => other != keyBox && other.HotKey == hotKey))
            {
                this.hintLabel.Text = "快捷键 " + hotKey + " 已被占用";
                return;
            }
            keyBox.HotKey = hotKey;
            this.hintLabel.Text = "";
        }

        /// <summary>
        /// Restores the keys captured in the constructor, not the last saved ones; nothing reaches
        /// the registry until OK.
        /// </summary>
        private void defaultKeysButton_MouseClick(object sender, MouseEventArgs e)
        {
            foreach (KeyValuePair<bratatraShortcutkeys, string> defaultKey in this.defaultKeys)
            {
                defaultKey.Key.HotKey = defaultKey.Value;
            }
            this.hintLabel.Text = "";
        }

        /// <summary>
        /// Checks every file type.
        /// </summary>
        private void fileTypeTopButton_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < this.fileTypeList.Items.Count; i++)
            {
                this.fileTypeList.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every file type.
        /// </summary>
        private void fileTypeBottomButton_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < this.fileTypeList.Items.Count; i++)
            {
                this.fileTypeList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// 保存设置，再把选中的文件类型交给 Background 关联到本程序
        /// </summary>
        private void okButton_MouseClick(object sender, MouseEventArgs e)
        {
            // The checked texts are taken once, so the saved list and the launched arguments are
            // the same.
            string[] fileTypes = this.fileTypeList.CheckedItems.Cast<object>().Select(item => item.ToString()).ToArray();
            // CreateSubKey opens the key or creates it, so the first save needs no earlier
            // settings.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                foreach (bratatraShortcutkeys keyBox in this.defaultKeys.Keys)
                {
                    // Each box's Tag must be a string; it names the registry value for that box.
                    key.SetValue((string)keyBox.Tag, keyBox.HotKey);
                }
                // SetValue writes a bool as its text "True" or "False", which Load turns back with
                // Convert.ToBoolean.
                key.SetValue((string)this.globalKeyCheckBox.Tag, this.globalKeyCheckBox.Checked);
                // A string[] is written as a multi-string value, the only form Load's string[]
                // test accepts.
                key.SetValue((string)this.fileTypePanel.Tag, fileTypes);
            }
            // With nothing checked the settings are still saved, but Background.exe is not
            // started.
            if (fileTypes.Length == 0) return;
            // Background 把 & 还原成空格
            string playerPath = Application.ExecutablePath.Replace(" ", "&");
            // One space-separated token per type; e.g. items A and B give
            // "Relation=A|A|path|RendaVo Relation=B|B|path|RendaVo".
            string arguments = string.Join(" ", fileTypes.Select(type => "Relation=" + type + "|" + type + "|" + playerPath + "|RendaVo"));
            // The process is not waited on; if Background.exe is missing, Process.Start throws
            // after the settings have already been written.
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Background.exe"), arguments);
        }

        /// <summary>
        /// 放在所有者（没有时为屏幕）的中间，再读出保存的设置；没保存过的保持默认
        /// </summary>
        private void SetUpForm_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
            using (RegistryKey? key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                if (key == null) return;
                foreach (bratatraShortcutkeys keyBox in this.defaultKeys.Keys)
                {
                    // The current HotKey is the fallback, so a box with no stored value keeps its
                    // default.
                    keyBox.HotKey = (string)key.GetValue((string)keyBox.Tag, keyBox.HotKey);
                }
                // Also falls back to the current state when the value is absent.
                this.globalKeyCheckBox.Checked = Convert.ToBoolean(key.GetValue((string)this.globalKeyCheckBox.Tag, this.globalKeyCheckBox.Checked));
                // When no multi-string value is found, the list keeps its designer state, which
                // has no item checked.
                if (key.GetValue((string)this.fileTypePanel.Tag) is string[] fileTypes)
                {
                    for (int i = 0; i < this.fileTypeList.Items.Count; i++)
                    {
                        // An item is checked exactly when its text is among the saved names; saved
                        // names that match no item are ignored.
                        this.fileTypeList.SetItemChecked(i, fileTypes.Contains(this.fileTypeList.Items[i].ToString()));
                    }
                }
            }
        }
		#endregion
	}
}
