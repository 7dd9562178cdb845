/*
 * Shows five promotion restriction flags as one row of check boxes. Each flag is a boolean
 * property that reads and writes its box's Checked state directly, so the boxes hold the only
 * state. Reset clears all five at once by walking the child controls.
 */
namespace RentaNor
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorvitec.Windows;

    public class PromoOptions : UserControlDorvitec
    {
        private CheckBoxDorvitec chkCantUseValueCard;
        private CheckBoxDorvitec chkCantExchange;
        private CheckBoxDorvitec chkVipNotIntegral;
        private CheckBoxDorvitec chkVipNotDiscount;
        private IContainer components = null;
        private CheckBoxDorvitec chkOnlyVip;

        public PromoOptions()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Reset()
        {
            // Only direct children are visited, and only boxes whose exact type is
            // CheckBoxDorvitec; a subclass instance would keep its state.
            foreach (Control ctl in base.Controls)
            {
                if (ctl.GetType() == typeof(CheckBoxDorvitec))
                {
                    ((CheckBoxDorvitec)ctl).Checked = false;
                }
            }
        }

        /// <summary>
        /// Each box's Properties are wrapped in BeginInit/EndInit, and layout is suspended, so the
        /// settings apply together once the boxes are added. The boxes sit left to right at y = 3,
        /// and TabIndex rises with x, from chkOnlyVip (0, x = 6) to chkCantUseValueCard (4, x =
        /// 0x1aa = 426).
        /// </summary>
        private void InitializeComponent()
        {
            this.chkCantUseValueCard = new CheckBoxDorvitec();
            this.chkCantExchange = new CheckBoxDorvitec();
            this.chkVipNotIntegral = new CheckBoxDorvitec();
            this.chkVipNotDiscount = new CheckBoxDorvitec();
            this.chkOnlyVip = new CheckBoxDorvitec();
            this.chkCantUseValueCard.Properties.BeginInit();
            this.chkCantExchange.Properties.BeginInit();
            this.chkVipNotIntegral.Properties.BeginInit();
            this.chkVipNotDiscount.Properties.BeginInit();
            this.chkOnlyVip.Properties.BeginInit();
            base.SuspendLayout();
            this.chkCantUseValueCard.Location = new Point(0x1aa, 3);
            this.chkCantUseValueCard.Name = "chkCantUseValueCard";
            this.chkCantUseValueCard.Properties.AutoWidth = true;
            this.chkCantUseValueCard.Properties.Caption = "不能使用储值卡";
            this.chkCantUseValueCard.Size = new Size(0x6b, 0x13);
            this.chkCantUseValueCard.TabIndex = 4;
            this.chkCantExchange.Location = new Point(0x13b, 3);
            this.chkCantExchange.Name = "chkCantExchange";
            this.chkCantExchange.Properties.AutoWidth = true;
            this.chkCantExchange.Properties.Caption = "不能积分换购";
            this.chkCantExchange.Size = new Size(0x5f, 0x13);
            this.chkCantExchange.TabIndex = 3;
            this.chkVipNotIntegral.Location = new Point(0xd8, 3);
            this.chkVipNotIntegral.Name = "chkVipNotIntegral";
            this.chkVipNotIntegral.Properties.AutoWidth = true;
            this.chkVipNotIntegral.Properties.Caption = "会员不积分";
            this.chkVipNotIntegral.Size = new Size(0x53, 0x13);
            this.chkVipNotIntegral.TabIndex = 2;
            this.chkVipNotDiscount.Location = new Point(0x75, 3);
            this.chkVipNotDiscount.Name = "chkVipNotDiscount";
            this.chkVipNotDiscount.Properties.AutoWidth = true;
            this.chkVipNotDiscount.Properties.Caption = "会员不打折";
            this.chkVipNotDiscount.Size = new Size(0x53, 0x13);
            this.chkVipNotDiscount.TabIndex = 1;
            this.chkOnlyVip.Location = new Point(6, 3);
            this.chkOnlyVip.Name = "chkOnlyVip";
            this.chkOnlyVip.Properties.AutoWidth = true;
            this.chkOnlyVip.Properties.Caption = "只能会员参加";
            this.chkOnlyVip.Size = new Size(0x5f, 0x13);
            this.chkOnlyVip.TabIndex = 0;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.chkCantUseValueCard);
            base.Controls.Add(this.chkCantExchange);
            base.Controls.Add(this.chkVipNotIntegral);
            base.Controls.Add(this.chkVipNotDiscount);
            base.Controls.Add(this.chkOnlyVip);
            base.Name = "PromoOptions";
            base.Size = new Size(0x21b, 0x18);
            this.chkCantUseValueCard.Properties.EndInit();
            this.chkCantExchange.Properties.EndInit();
            this.chkVipNotIntegral.Properties.EndInit();
            this.chkVipNotDiscount.Properties.EndInit();
            this.chkOnlyVip.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Nothing is cached in these properties. A getter returns whatever the user last clicked,
        /// and a setter changes the box on screen at once.
        /// </summary>
        public bool CantExchange
        {
            get
            {
                return this.chkCantExchange.Checked;
            }
            set
            {
                this.chkCantExchange.Checked = value;
            }
        }

        public bool CantUseValueCard
        {
            get
            {
                return this.chkCantUseValueCard.Checked;
            }
            set
            {
                this.chkCantUseValueCard.Checked = value;
            }
        }

        public bool OnlyVip
        {
            get
            {
                return this.chkOnlyVip.Checked;
            }
            set
            {
                this.chkOnlyVip.Checked = value;
            }
        }

        public bool VipNotDiscount
        {
            get
            {
                return this.chkVipNotDiscount.Checked;
            }
            set
            {
                this.chkVipNotDiscount.Checked = value;
            }
        }

        public bool VipNotIntegral
        {
            get
            {
                return this.chkVipNotIntegral.Checked;
            }
            set
            {
                this.chkVipNotIntegral.Checked = value;
            }
        }
    }
}
