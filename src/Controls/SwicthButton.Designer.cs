namespace SupportTool.Controls
{
    partial class SwicthButton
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbList = new System.Windows.Forms.RadioButton();
            this.rbTerminal = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rbList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbTerminal, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(224, 96);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rbList
            // 
            this.rbList.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbList.AutoSize = true;
            this.rbList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbList.Location = new System.Drawing.Point(3, 3);
            this.rbList.Name = "rbList";
            this.rbList.Size = new System.Drawing.Size(218, 42);
            this.rbList.TabIndex = 0;
            this.rbList.Text = "radioButton1";
            this.rbList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbList.UseVisualStyleBackColor = true;
            // 
            // rbTerminal
            // 
            this.rbTerminal.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbTerminal.AutoSize = true;
            this.rbTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbTerminal.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbTerminal.Location = new System.Drawing.Point(3, 51);
            this.rbTerminal.Name = "rbTerminal";
            this.rbTerminal.Size = new System.Drawing.Size(218, 42);
            this.rbTerminal.TabIndex = 2;
            this.rbTerminal.Text = "radioButton3";
            this.rbTerminal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbTerminal.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 96);
            this.panel1.TabIndex = 1;
            // 
            // SwicthButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SwicthButton";
            this.Size = new System.Drawing.Size(224, 96);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.RadioButton rbList;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton rbTerminal;
    }
}
