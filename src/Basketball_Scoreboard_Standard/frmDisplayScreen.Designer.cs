namespace Basketball_Scoreboard_Standard
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmDisplayScreen : GALRARIX.Scoreboard.BaseScoreboardForm
    {
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            psMain = new GALRARIX.Common.PanelStack();
            pspMainScoreboard = new GALRARIX.Common.PanelStackPanel();
            pspMainVideo = new GALRARIX.Common.PanelStackPanel();
            mpVideo = new GALRARIX.Common.MediaPlayer();
            psMain.SuspendLayout();
            pspMainVideo.SuspendLayout();
            base.SuspendLayout();
            psMain.BackColor = System.Drawing.Color.Transparent;
            psMain.Controls.Add(pspMainScoreboard);
            psMain.Controls.Add(pspMainVideo);
            psMain.CurrentPanel = pspMainScoreboard;
            psMain.Dock = System.Windows.Forms.DockStyle.Fill;
            psMain.Location = new System.Drawing.Point(0, 0);
            psMain.Name = "psMain";
            psMain.Panels = new GALRARIX.Common.PanelStackPanel[] { pspMainScoreboard, pspMainVideo };
            psMain.Size = new System.Drawing.Size(960, 540);
            psMain.TabIndex = 24;
            pspMainScoreboard.BackColor = System.Drawing.Color.Transparent;
            pspMainScoreboard.Dock = System.Windows.Forms.DockStyle.Fill;
            pspMainScoreboard.DoubleBuffered = true;
            pspMainScoreboard.Location = new System.Drawing.Point(0, 0);
            pspMainScoreboard.Name = "pspMainScoreboard";
            pspMainScoreboard.Size = new System.Drawing.Size(960, 540);
            pspMainScoreboard.TabIndex = 0;
            pspMainVideo.BackColor = System.Drawing.Color.Transparent;
            pspMainVideo.Controls.Add(mpVideo);
            pspMainVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            pspMainVideo.DoubleBuffered = false;
            pspMainVideo.Location = new System.Drawing.Point(0, 0);
            pspMainVideo.Name = "pspMainVideo";
            pspMainVideo.Size = new System.Drawing.Size(960, 540);
            pspMainVideo.TabIndex = 1;
            mpVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            mpVideo.Location = new System.Drawing.Point(0, 0);
            mpVideo.LoopMedia = false;
            mpVideo.Name = "mpVideo";
            mpVideo.Position = 0.0d;
            mpVideo.Size = new System.Drawing.Size(960, 540);
            mpVideo.TabIndex = 1;
            mpVideo.URL = "";
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(960, 540);
            Controls.Add(psMain);
            Cursor = System.Windows.Forms.Cursors.Cross;
            DoubleBuffered = true;
            KeyPreview = true;
            Name = "frmDisplayScreenNew";
            Text = "Control Screen - Basketball Scoreboard Premier";
            psMain.ResumeLayout(false);
            pspMainVideo.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        internal virtual GALRARIX.Common.PanelStack psMain { get; set; }
        internal virtual GALRARIX.Common.PanelStackPanel pspMainScoreboard { get; set; }
        internal virtual GALRARIX.Common.PanelStackPanel pspMainVideo { get; set; }
        internal virtual GALRARIX.Common.MediaPlayer mpVideo { get; set; }
    }
}
