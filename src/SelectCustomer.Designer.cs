namespace RentaNor
{
    partial class SelectCustomer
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bteRegion = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.bteGroup = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
            this.bteMathod = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec4 = new Dorvitec.Windows.LabelDorvitec();
            this.bteCity = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec5 = new Dorvitec.Windows.LabelDorvitec();
            this.bteFictitiousPerson = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec6 = new Dorvitec.Windows.LabelDorvitec();
            this.bteSort = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec7 = new Dorvitec.Windows.LabelDorvitec();
            this.bteCompany = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec8 = new Dorvitec.Windows.LabelDorvitec();
            this.bteRepOffice = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelDorvitec9 = new Dorvitec.Windows.LabelDorvitec();
            this.bteVipGroup = new Dorvitec.Windows.ButtonEditDorvitec();
            this.cTreCustomer = new Torvoza.Eip.CustomerTreeButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bteRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteMathod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteFictitiousPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteRepOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteVipGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTreCustomer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bteRegion
            // 
            this.bteRegion.EnterMoveNextControl = true;
            this.bteRegion.Location = new System.Drawing.Point(78, 12);
            this.bteRegion.Name = "bteRegion";
            this.bteRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject1, "", null, null, false)});
            this.bteRegion.Properties.ReadOnly = true;
            this.bteRegion.Size = new System.Drawing.Size(341, 20);
            this.bteRegion.TabIndex = 0;
            this.bteRegion.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteRegion_ButtonClick);
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(40, 15);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(35, 14);
            this.labelDorvitec1.TabIndex = 1;
            this.labelDorvitec1.Text = "区域:";
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(52, 42);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(23, 14);
            this.labelDorvitec2.TabIndex = 1;
            this.labelDorvitec2.Text = "组:";
            // 
            // bteGroup
            // 
            this.bteGroup.EnterMoveNextControl = true;
            this.bteGroup.Location = new System.Drawing.Point(78, 39);
            this.bteGroup.Name = "bteGroup";
            this.bteGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject2, "", null, null, false)});
            this.bteGroup.Properties.ReadOnly = true;
            this.bteGroup.Size = new System.Drawing.Size(341, 20);
            this.bteGroup.TabIndex = 1;
            this.bteGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteGroup_ButtonClick);
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.AutoSize = true;
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.Location = new System.Drawing.Point(16, 69);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.Size = new System.Drawing.Size(59, 14);
            this.labelDorvitec3.TabIndex = 1;
            this.labelDorvitec3.Tag = "";
            this.labelDorvitec3.Text = "经营方式:";
            // 
            // bteMathod
            // 
            this.bteMathod.EnterMoveNextControl = true;
            this.bteMathod.Location = new System.Drawing.Point(78, 66);
            this.bteMathod.Name = "bteMathod";
            this.bteMathod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject3, "", null, null, false)});
            this.bteMathod.Properties.ReadOnly = true;
            this.bteMathod.Size = new System.Drawing.Size(341, 20);
            this.bteMathod.TabIndex = 2;
            this.bteMathod.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteMathod_ButtonClick);
            // 
            // labelDorvitec4
            // 
            this.labelDorvitec4.AutoSize = true;
            this.labelDorvitec4.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec4.Location = new System.Drawing.Point(40, 96);
            this.labelDorvitec4.Name = "labelDorvitec4";
            this.labelDorvitec4.Size = new System.Drawing.Size(35, 14);
            this.labelDorvitec4.TabIndex = 1;
            this.labelDorvitec4.Text = "城市:";
            // 
            // bteCity
            // 
            this.bteCity.EnterMoveNextControl = true;
            this.bteCity.Location = new System.Drawing.Point(78, 93);
            this.bteCity.Name = "bteCity";
            this.bteCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject4, "", null, null, false)});
            this.bteCity.Properties.ReadOnly = true;
            this.bteCity.Size = new System.Drawing.Size(341, 20);
            this.bteCity.TabIndex = 3;
            this.bteCity.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteCity_ButtonClick);
            // 
            // labelDorvitec5
            // 
            this.labelDorvitec5.AutoSize = true;
            this.labelDorvitec5.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec5.Location = new System.Drawing.Point(40, 123);
            this.labelDorvitec5.Name = "labelDorvitec5";
            this.labelDorvitec5.Size = new System.Drawing.Size(35, 14);
            this.labelDorvitec5.TabIndex = 1;
            this.labelDorvitec5.Text = "法人:";
            // 
            // bteFictitiousPerson
            // 
            this.bteFictitiousPerson.EnterMoveNextControl = true;
            this.bteFictitiousPerson.Location = new System.Drawing.Point(78, 120);
            this.bteFictitiousPerson.Name = "bteFictitiousPerson";
            this.bteFictitiousPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject5, "", null, null, false)});
            this.bteFictitiousPerson.Properties.ReadOnly = true;
            this.bteFictitiousPerson.Size = new System.Drawing.Size(341, 20);
            this.bteFictitiousPerson.TabIndex = 4;
            this.bteFictitiousPerson.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteFictitiousPerson_ButtonClick);
            // 
            // labelDorvitec6
            // 
            this.labelDorvitec6.AutoSize = true;
            this.labelDorvitec6.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec6.Location = new System.Drawing.Point(40, 150);
            this.labelDorvitec6.Name = "labelDorvitec6";
            this.labelDorvitec6.Size = new System.Drawing.Size(35, 14);
            this.labelDorvitec6.TabIndex = 1;
            this.labelDorvitec6.Text = "类别:";
            // 
            // bteSort
            // 
            this.bteSort.EnterMoveNextControl = true;
            this.bteSort.Location = new System.Drawing.Point(78, 147);
            this.bteSort.Name = "bteSort";
            this.bteSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject6, "", null, null, false)});
            this.bteSort.Properties.ReadOnly = true;
            this.bteSort.Size = new System.Drawing.Size(341, 20);
            this.bteSort.TabIndex = 5;
            this.bteSort.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteSort_ButtonClick);
            // 
            // labelDorvitec7
            // 
            this.labelDorvitec7.AutoSize = true;
            this.labelDorvitec7.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec7.Location = new System.Drawing.Point(40, 177);
            this.labelDorvitec7.Name = "labelDorvitec7";
            this.labelDorvitec7.Size = new System.Drawing.Size(35, 14);
            this.labelDorvitec7.TabIndex = 1;
            this.labelDorvitec7.Text = "公司:";
            // 
            // bteCompany
            // 
            this.bteCompany.EnterMoveNextControl = true;
            this.bteCompany.Location = new System.Drawing.Point(78, 174);
            this.bteCompany.Name = "bteCompany";
            this.bteCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject7, "", null, null, false)});
            this.bteCompany.Properties.ReadOnly = true;
            this.bteCompany.Size = new System.Drawing.Size(341, 20);
            this.bteCompany.TabIndex = 6;
            this.bteCompany.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteCompany_ButtonClick);
            // 
            // labelDorvitec8
            // 
            this.labelDorvitec8.AutoSize = true;
            this.labelDorvitec8.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec8.Location = new System.Drawing.Point(28, 204);
            this.labelDorvitec8.Name = "labelDorvitec8";
            this.labelDorvitec8.Size = new System.Drawing.Size(47, 14);
            this.labelDorvitec8.TabIndex = 1;
            this.labelDorvitec8.Text = "办事处:";
            // 
            // bteRepOffice
            // 
            this.bteRepOffice.EnterMoveNextControl = true;
            this.bteRepOffice.Location = new System.Drawing.Point(78, 201);
            this.bteRepOffice.Name = "bteRepOffice";
            this.bteRepOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject8, "", null, null, false)});
            this.bteRepOffice.Properties.ReadOnly = true;
            this.bteRepOffice.Size = new System.Drawing.Size(341, 20);
            this.bteRepOffice.TabIndex = 7;
            this.bteRepOffice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteRepOffice_ButtonClick);
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Location = new System.Drawing.Point(40, 253);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(35, 14);
            this.lblCustomer.TabIndex = 3;
            this.lblCustomer.Text = "渠道:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(337, 293);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 30);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 293);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelDorvitec9
            // 
            this.labelDorvitec9.AutoSize = true;
            this.labelDorvitec9.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec9.Location = new System.Drawing.Point(4, 229);
            this.labelDorvitec9.Name = "labelDorvitec9";
            this.labelDorvitec9.Size = new System.Drawing.Size(71, 14);
            this.labelDorvitec9.TabIndex = 1;
            this.labelDorvitec9.Text = "会员使用组:";
            // 
            // bteVipGroup
            // 
            this.bteVipGroup.EnterMoveNextControl = true;
            this.bteVipGroup.Location = new System.Drawing.Point(78, 226);
            this.bteVipGroup.Name = "bteVipGroup";
            this.bteVipGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject9, "", null, null, false)});
            this.bteVipGroup.Properties.ReadOnly = true;
            this.bteVipGroup.Size = new System.Drawing.Size(341, 20);
            this.bteVipGroup.TabIndex = 7;
            this.bteVipGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteVipGroup_ButtonClick);
            // 
            // cTreCustomer
            // 
            this.cTreCustomer.AllControlStauts = true;
            this.cTreCustomer.EditValue = "";
            this.cTreCustomer.EnterMoveNextControl = true;
            this.cTreCustomer.IsByCustomerGroup = false;
            this.cTreCustomer.Location = new System.Drawing.Point(78, 253);
            this.cTreCustomer.Name = "cTreCustomer";
            this.cTreCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cTreCustomer.Properties.ReadOnly = true;
            this.cTreCustomer.SelectData = null;
            this.cTreCustomer.Size = new System.Drawing.Size(341, 20);
            this.cTreCustomer.TabIndex = 26;
            // 
            // SelectCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(501, 332);
            this.Controls.Add(this.cTreCustomer);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.bteVipGroup);
            this.Controls.Add(this.bteRepOffice);
            this.Controls.Add(this.labelDorvitec9);
            this.Controls.Add(this.bteCity);
            this.Controls.Add(this.labelDorvitec8);
            this.Controls.Add(this.labelDorvitec4);
            this.Controls.Add(this.bteCompany);
            this.Controls.Add(this.bteMathod);
            this.Controls.Add(this.labelDorvitec7);
            this.Controls.Add(this.labelDorvitec3);
            this.Controls.Add(this.bteSort);
            this.Controls.Add(this.bteGroup);
            this.Controls.Add(this.labelDorvitec6);
            this.Controls.Add(this.labelDorvitec2);
            this.Controls.Add(this.bteFictitiousPerson);
            this.Controls.Add(this.labelDorvitec5);
            this.Controls.Add(this.bteRegion);
            this.Controls.Add(this.labelDorvitec1);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(517, 370);
            this.MinimumSize = new System.Drawing.Size(517, 370);
            this.Name = "SelectCustomer";
            this.Text = "选择渠道条件";
            this.Load += new System.EventHandler(this.SelectCustomer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bteRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteMathod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteFictitiousPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteRepOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteVipGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTreCustomer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dorvitec.Windows.ButtonEditDorvitec bteRegion;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
        private Dorvitec.Windows.ButtonEditDorvitec bteGroup;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec3;
        private Dorvitec.Windows.ButtonEditDorvitec bteMathod;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec4;
        private Dorvitec.Windows.ButtonEditDorvitec bteCity;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec5;
        private Dorvitec.Windows.ButtonEditDorvitec bteFictitiousPerson;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec6;
        private Dorvitec.Windows.ButtonEditDorvitec bteSort;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec7;
        private Dorvitec.Windows.ButtonEditDorvitec bteCompany;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec8;
        private Dorvitec.Windows.ButtonEditDorvitec bteRepOffice;
        private Dorvitec.Windows.LabelDorvitec lblCustomer;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec9;
        private Dorvitec.Windows.ButtonEditDorvitec bteVipGroup;
        private Torvoza.Eip.CustomerTreeButtonEdit cTreCustomer;
    }
}
