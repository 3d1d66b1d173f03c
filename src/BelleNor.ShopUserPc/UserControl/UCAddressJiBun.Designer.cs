namespace BelleNor.ShopUserPc.UserControl
{
    partial class UCAddressJiBun
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_buttons = new DevExpress.XtraEditors.PanelControl();
            this.button_dong_list = new DevExpress.XtraEditors.SimpleButton();
            this.label_current = new DevExpress.XtraEditors.LabelControl();
            this.flow_items = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).BeginInit();
            this.panel_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.label_current);
            this.panel_buttons.Controls.Add(this.button_dong_list);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_buttons.Location = new System.Drawing.Point(0, 0);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(478, 36);
            this.panel_buttons.TabIndex = 0;
            // 
            // button_dong_list
            // 
            this.button_dong_list.Location = new System.Drawing.Point(4, 4);
            this.button_dong_list.Name = "button_dong_list";
            this.button_dong_list.Size = new System.Drawing.Size(90, 28);
            this.button_dong_list.TabIndex = 0;
            this.button_dong_list.TabStop = false;
            this.button_dong_list.Text = "◀ 동 목록";
            this.button_dong_list.Click += new System.EventHandler(this.button_dong_list_Click);
            // 
            // label_current
            // 
            this.label_current.Appearance.Font = new System.Drawing.Font("GulimChe", 10F, System.Drawing.FontStyle.Bold);
            this.label_current.Appearance.Options.UseFont = true;
            this.label_current.Location = new System.Drawing.Point(104, 11);
            this.label_current.Name = "label_current";
            this.label_current.Size = new System.Drawing.Size(360, 14);
            this.label_current.TabIndex = 1;
            this.label_current.Text = "동 선택";
            // 
            // flow_items
            // 
            this.flow_items.AutoScroll = true;
            this.flow_items.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flow_items.Location = new System.Drawing.Point(0, 36);
            this.flow_items.Name = "flow_items";
            this.flow_items.Padding = new System.Windows.Forms.Padding(2);
            this.flow_items.Size = new System.Drawing.Size(478, 591);
            this.flow_items.TabIndex = 1;
            // 
            // UCAddressJiBun
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flow_items);
            this.Controls.Add(this.panel_buttons);
            this.Name = "UCAddressJiBun";
            this.Size = new System.Drawing.Size(478, 627);
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panel_buttons;
        private DevExpress.XtraEditors.SimpleButton button_dong_list;
        private DevExpress.XtraEditors.LabelControl label_current;
        private System.Windows.Forms.FlowLayoutPanel flow_items;
    }
}
