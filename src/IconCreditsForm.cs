/*
 * Shows a fixed-size dialog that fills a scrolling flow panel with one auto-sized picture box per
 * file in the installed "images/s" folder, above two link labels that open license pages. The
 * images are loaded on Load and disposed in Dispose, so the flow panel must contain only picture
 * boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ServiceInfoClient.Properties;

namespace ServiceInfoClient
{
    public class IconCreditsForm : Form
    {
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel;
        private LinkLabel linkLabelCC;
        private LinkLabel linkLabelLisence;
        private Panel panel;
        private Button buttonClose;

        public IconCreditsForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Every file in this folder must be a readable image, or the Bitmap constructor throws
            // and stops loading.
            foreach (var i in Directory.GetFiles(Common2.GetInstalledPath() + "\\images/s"))
            {
                var picbox = new PictureBox();
                // Read through File so that Mono's path mapping (MONO_IOMAP) also applies; GDI+
                // opening the file by name natively would not see the backslashes mapped.
                picbox.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(i)));
                picbox.SizeMode = PictureBoxSizeMode.AutoSize;
                flowLayoutPanel.Controls.Add(picbox);
            }
        }

        /// <summary>
        /// Marking the link visited before starting the browser changes the label's link colour.
        /// </summary>
        private void linkLabelCC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((LinkLabel)sender).LinkVisited = true;
            System.Diagnostics.Process.Start("http://creativecommons.org/licenses/by/3.0/us/");
        }

        private void linkLabelLisence_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((LinkLabel)sender).LinkVisited = true;
            System.Diagnostics.Process.Start("http://www.fatcow.com/free-icons");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting OK before Close makes ShowDialog return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // A picture box does not dispose its image: the icons loaded in Form_Load are released here.
            if (disposing)
            {
                // The cast throws if any control other than a picture box is added to the flow
                // panel.
                foreach (PictureBox picbox in flowLayoutPanel.Controls) picbox.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill-docked flow panel is added before the top label and bottom panel. Docking runs
        /// in reverse z-order, so those two take their edges first and the flow panel gets the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.linkLabelCC = new LinkLabel();
            this.linkLabelLisence = new LinkLabel();
            this.panel = new Panel();
            this.buttonClose = new Button();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Dock = DockStyle.Fill;
            this.flowLayoutPanel.Location = new Point(0, 40);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new Padding(10);
            this.flowLayoutPanel.Size = new Size(309, 124);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // linkLabelCC
            // 
            this.linkLabelCC.AutoEllipsis = true;
            this.linkLabelCC.Dock = DockStyle.Top;
            this.linkLabelCC.LinkArea = new LinkArea(20, 33);
            this.linkLabelCC.Location = new Point(0, 0);
            this.linkLabelCC.Name = "linkLabelCC";
            this.linkLabelCC.Size = new Size(309, 40);
            this.linkLabelCC.TabIndex = 0;
            this.linkLabelCC.TabStop = true;
            this.linkLabelCC.Text = "本ソフトウェアで使用する以下のアイコンはCreative Commmons Attribution 3.0 (英文)によって保護されています。";
            this.linkLabelCC.TextAlign = ContentAlignment.MiddleLeft;
            this.linkLabelCC.UseCompatibleTextRendering = true;
            this.linkLabelCC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelCC_LinkClicked);
            // 
            // linkLabelLisence
            // 
            this.linkLabelLisence.AutoSize = true;
            this.linkLabelLisence.LinkArea = new LinkArea(0, 16);
            this.linkLabelLisence.Location = new Point(3, 10);
            this.linkLabelLisence.Name = "linkLabelLisence";
            this.linkLabelLisence.Size = new Size(161, 17);
            this.linkLabelLisence.TabIndex = 1;
            this.linkLabelLisence.TabStop = true;
            this.linkLabelLisence.Text = "ライセンス元 Home Page (英文)";
            this.linkLabelLisence.TextAlign = ContentAlignment.MiddleLeft;
            this.linkLabelLisence.UseCompatibleTextRendering = true;
            this.linkLabelLisence.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelLisence_LinkClicked);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.buttonClose);
            this.panel.Controls.Add(this.linkLabelLisence);
            this.panel.Dock = DockStyle.Bottom;
            this.panel.Location = new Point(0, 164);
            this.panel.Name = "panel";
            this.panel.Size = new Size(309, 39);
            this.panel.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(222, 7);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // IconCreditsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(309, 203);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.linkLabelCC);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = Resources.sim;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IconCreditsForm";
            this.Text = "使用アイコンについて";
            this.Load += new EventHandler(this.Form_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
