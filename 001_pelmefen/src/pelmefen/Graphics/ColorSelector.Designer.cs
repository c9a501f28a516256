using System;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace pelmefen.Graphics
{
    partial class ColorSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSelector));
            this.paletteBox = new System.Windows.Forms.PictureBox();
            this.fgColorPanel = new System.Windows.Forms.Panel();
            this.bgColorPanel = new System.Windows.Forms.Panel();
            this.changeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.paletteBox)).BeginInit();
            this.SuspendLayout();
            //
            // paletteBox
            //
            this.paletteBox.Name = "paletteBox";
            this.paletteBox.Location = new System.Drawing.Point(2, 46);
            this.paletteBox.MouseDown += new MouseEventHandler(paletteBox_MouseDown);
            this.paletteBox.Size = new System.Drawing.Size(45, 96);
            this.paletteBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.paletteBox.TabIndex = 0;
            this.paletteBox.TabStop = false;
            //
            // fgColorPanel
            //
            this.fgColorPanel.BackColor = SystemColors.WindowText;
            this.fgColorPanel.Location = new System.Drawing.Point(2, 2);
            this.fgColorPanel.Name = "fgColorPanel";
            this.fgColorPanel.Size = new System.Drawing.Size(25, 25);
            this.fgColorPanel.TabIndex = 1;
            this.fgColorPanel.DoubleClick += new EventHandler(fgColorPanel_DoubleClick);
            //
            // bgColorPanel
            //
            this.bgColorPanel.BackColor = SystemColors.Window;
            this.bgColorPanel.Location = new System.Drawing.Point(22, 16);
            this.bgColorPanel.Name = "bgColorPanel";
            this.bgColorPanel.Size = new System.Drawing.Size(25, 25);
            this.bgColorPanel.TabIndex = 3;
            this.bgColorPanel.DoubleClick += new EventHandler(bgColorPanel_DoubleClick);
            //
            // changeButton
            //
            this.changeButton.FlatStyle = FlatStyle.Flat;
            this.changeButton.FlatAppearance.BorderSize = 0;
            this.changeButton.Image = ((System.Drawing.Image)(resources.GetObject("changeButton.Image")));
            this.changeButton.Location = new System.Drawing.Point(28, 2);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(14, 14);
            this.changeButton.TabIndex = 4;
            this.changeButton.UseVisualStyleBackColor = true;
            this.changeButton.Click += new EventHandler(changeButton_Click);
            //
            // ColorSelector
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.changeButton);
            this.Controls.Add(this.fgColorPanel);
            this.Controls.Add(this.bgColorPanel);
            this.Controls.Add(this.paletteBox);
            this.Name = "ColorSelector";
            this.Size = new System.Drawing.Size(49, 144);
            ((System.ComponentModel.ISupportInitialize)(this.paletteBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PictureBox paletteBox;
        private Panel fgColorPanel;
        private Panel bgColorPanel;
        private Button changeButton;
    }
}
