namespace RentaNor
{
    partial class XtraForm1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEditDorvitec1 = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.buttonEditDorvitec2 = new Dorvitec.Windows.ButtonEditDorvitec();
            this.buttonDorvitec1 = new Dorvitec.Windows.ButtonDorvitec();
            this.buttonDorvitec2 = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDorvitec1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDorvitec2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEditDorvitec1
            // 
            this.buttonEditDorvitec1.Location = new System.Drawing.Point(81, 77);
            this.buttonEditDorvitec1.Name = "buttonEditDorvitec1";
            this.buttonEditDorvitec1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditDorvitec1.Size = new System.Drawing.Size(171, 21);
            this.buttonEditDorvitec1.TabIndex = 0;
            this.buttonEditDorvitec1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditDorvitec1_ButtonClick);
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(39, 80);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(31, 14);
            this.labelDorvitec1.TabIndex = 1;
            this.labelDorvitec1.Text = "年份";
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(39, 107);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(31, 14);
            this.labelDorvitec2.TabIndex = 1;
            this.labelDorvitec2.Text = "月份";
            // 
            // buttonEditDorvitec2
            // 
            this.buttonEditDorvitec2.Location = new System.Drawing.Point(81, 104);
            this.buttonEditDorvitec2.Name = "buttonEditDorvitec2";
            this.buttonEditDorvitec2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditDorvitec2.Size = new System.Drawing.Size(171, 21);
            this.buttonEditDorvitec2.TabIndex = 0;
            this.buttonEditDorvitec2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditDorvitec2_ButtonClick);
            // 
            // buttonDorvitec1
            // 
            this.buttonDorvitec1.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.buttonDorvitec1.Appearance.Options.UseForeColor = true;
            this.buttonDorvitec1.ButtonName = "";
            this.buttonDorvitec1.Location = new System.Drawing.Point(177, 142);
            this.buttonDorvitec1.Name = "buttonDorvitec1";
            this.buttonDorvitec1.Size = new System.Drawing.Size(75, 23);
            this.buttonDorvitec1.TabIndex = 2;
            this.buttonDorvitec1.Text = "buttonDorvitec1";
            this.buttonDorvitec1.Click += new System.EventHandler(this.buttonDorvitec1_Click);
            // 
            // buttonDorvitec2
            // 
            this.buttonDorvitec2.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.buttonDorvitec2.Appearance.Options.UseForeColor = true;
            this.buttonDorvitec2.ButtonName = "";
            this.buttonDorvitec2.Location = new System.Drawing.Point(177, 171);
            this.buttonDorvitec2.Name = "buttonDorvitec2";
            this.buttonDorvitec2.Size = new System.Drawing.Size(75, 23);
            this.buttonDorvitec2.TabIndex = 2;
            this.buttonDorvitec2.Text = "buttonDorvitec1";
            this.buttonDorvitec2.Click += new System.EventHandler(this.buttonDorvitec2_Click);
            // 
            // XtraForm1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.buttonDorvitec2);
            this.Controls.Add(this.buttonDorvitec1);
            this.Controls.Add(this.buttonEditDorvitec2);
            this.Controls.Add(this.labelDorvitec2);
            this.Controls.Add(this.buttonEditDorvitec1);
            this.Controls.Add(this.labelDorvitec1);
            this.Name = "XtraForm1";
            this.Text = "XtraForm1";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDorvitec1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDorvitec2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dorvitec.Windows.ButtonEditDorvitec buttonEditDorvitec1;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
        private Dorvitec.Windows.ButtonEditDorvitec buttonEditDorvitec2;
        private Dorvitec.Windows.ButtonDorvitec buttonDorvitec1;
        private Dorvitec.Windows.ButtonDorvitec buttonDorvitec2;
    }
}
