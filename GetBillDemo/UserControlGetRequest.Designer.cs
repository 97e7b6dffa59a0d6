namespace GetBillDemo
{
    partial class UserControlGetRequest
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbGetResponse = new System.Windows.Forms.GroupBox();
            this.tbGetResponse = new System.Windows.Forms.TextBox();
            this.plGetRequest = new System.Windows.Forms.Panel();
            this.tbApiAddress = new System.Windows.Forms.TextBox();
            this.cbApi = new System.Windows.Forms.ComboBox();
            this.lbApiAddress = new System.Windows.Forms.Label();
            this.btnGet = new System.Windows.Forms.Button();
            this.plGetRequestPrameters = new System.Windows.Forms.Panel();
            this.tbMS = new System.Windows.Forms.TextBox();
            this.lbMS = new System.Windows.Forms.Label();
            this.tbProjectId = new System.Windows.Forms.TextBox();
            this.lbProjectId = new System.Windows.Forms.Label();
            this.lbBegin = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.cbHasPicture = new System.Windows.Forms.CheckBox();
            this.gbGetResponse.SuspendLayout();
            this.plGetRequest.SuspendLayout();
            this.plGetRequestPrameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGetResponse
            // 
            this.gbGetResponse.Controls.Add(this.tbGetResponse);
            this.gbGetResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGetResponse.Location = new System.Drawing.Point(0, 54);
            this.gbGetResponse.Margin = new System.Windows.Forms.Padding(4);
            this.gbGetResponse.Name = "gbGetResponse";
            this.gbGetResponse.Padding = new System.Windows.Forms.Padding(4);
            this.gbGetResponse.Size = new System.Drawing.Size(965, 608);
            this.gbGetResponse.TabIndex = 3;
            this.gbGetResponse.TabStop = false;
            // 
            // tbGetResponse
            // 
            this.tbGetResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGetResponse.Location = new System.Drawing.Point(4, 22);
            this.tbGetResponse.Margin = new System.Windows.Forms.Padding(4);
            this.tbGetResponse.Multiline = true;
            this.tbGetResponse.Name = "tbGetResponse";
            this.tbGetResponse.ReadOnly = true;
            this.tbGetResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbGetResponse.Size = new System.Drawing.Size(957, 582);
            this.tbGetResponse.TabIndex = 1;
            // 
            // plGetRequest
            // 
            this.plGetRequest.Controls.Add(this.tbApiAddress);
            this.plGetRequest.Controls.Add(this.cbApi);
            this.plGetRequest.Controls.Add(this.lbApiAddress);
            this.plGetRequest.Controls.Add(this.btnGet);
            this.plGetRequest.Dock = System.Windows.Forms.DockStyle.Top;
            this.plGetRequest.Location = new System.Drawing.Point(0, 0);
            this.plGetRequest.Margin = new System.Windows.Forms.Padding(4);
            this.plGetRequest.Name = "plGetRequest";
            this.plGetRequest.Size = new System.Drawing.Size(965, 27);
            this.plGetRequest.TabIndex = 2;
            // 
            // tbApiAddress
            // 
            this.tbApiAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbApiAddress.Location = new System.Drawing.Point(371, 0);
            this.tbApiAddress.Margin = new System.Windows.Forms.Padding(4);
            this.tbApiAddress.Name = "tbApiAddress";
            this.tbApiAddress.ReadOnly = true;
            this.tbApiAddress.Size = new System.Drawing.Size(494, 25);
            this.tbApiAddress.TabIndex = 1;
            // 
            // cbApi
            // 
            this.cbApi.DisplayMember = "name";
            this.cbApi.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbApi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApi.FormattingEnabled = true;
            this.cbApi.Location = new System.Drawing.Point(87, 0);
            this.cbApi.Margin = new System.Windows.Forms.Padding(4);
            this.cbApi.Name = "cbApi";
            this.cbApi.Size = new System.Drawing.Size(284, 23);
            this.cbApi.TabIndex = 4;
            this.cbApi.SelectedIndexChanged += new System.EventHandler(this.cbApi_SelectedIndexChanged);
            // 
            // lbApiAddress
            // 
            this.lbApiAddress.AutoSize = true;
            this.lbApiAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbApiAddress.Location = new System.Drawing.Point(0, 0);
            this.lbApiAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbApiAddress.Name = "lbApiAddress";
            this.lbApiAddress.Size = new System.Drawing.Size(87, 15);
            this.lbApiAddress.TabIndex = 0;
            this.lbApiAddress.Text = "ApiAdress:";
            // 
            // btnGet
            // 
            this.btnGet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGet.Location = new System.Drawing.Point(865, 0);
            this.btnGet.Margin = new System.Windows.Forms.Padding(4);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(100, 27);
            this.btnGet.TabIndex = 2;
            this.btnGet.Text = "获取";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // plGetRequestPrameters
            // 
            this.plGetRequestPrameters.Controls.Add(this.cbHasPicture);
            this.plGetRequestPrameters.Controls.Add(this.tbMS);
            this.plGetRequestPrameters.Controls.Add(this.lbMS);
            this.plGetRequestPrameters.Controls.Add(this.dtpBegin);
            this.plGetRequestPrameters.Controls.Add(this.lbBegin);
            this.plGetRequestPrameters.Controls.Add(this.tbProjectId);
            this.plGetRequestPrameters.Controls.Add(this.lbProjectId);
            this.plGetRequestPrameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.plGetRequestPrameters.Location = new System.Drawing.Point(0, 27);
            this.plGetRequestPrameters.Margin = new System.Windows.Forms.Padding(4);
            this.plGetRequestPrameters.Name = "plGetRequestPrameters";
            this.plGetRequestPrameters.Size = new System.Drawing.Size(965, 27);
            this.plGetRequestPrameters.TabIndex = 5;
            // 
            // tbMS
            // 
            this.tbMS.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbMS.Location = new System.Drawing.Point(664, 0);
            this.tbMS.Margin = new System.Windows.Forms.Padding(4);
            this.tbMS.MaxLength = 3;
            this.tbMS.Name = "tbMS";
            this.tbMS.Size = new System.Drawing.Size(52, 25);
            this.tbMS.TabIndex = 14;
            this.tbMS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMS_KeyPress);
            // 
            // lbMS
            // 
            this.lbMS.AutoSize = true;
            this.lbMS.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbMS.Location = new System.Drawing.Point(627, 0);
            this.lbMS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMS.Name = "lbMS";
            this.lbMS.Size = new System.Drawing.Size(37, 15);
            this.lbMS.TabIndex = 9;
            this.lbMS.Text = "毫秒";
            // 
            // tbProjectId
            // 
            this.tbProjectId.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbProjectId.Location = new System.Drawing.Point(87, 0);
            this.tbProjectId.Margin = new System.Windows.Forms.Padding(4);
            this.tbProjectId.Name = "tbProjectId";
            this.tbProjectId.Size = new System.Drawing.Size(304, 25);
            this.tbProjectId.TabIndex = 13;
            // 
            // lbProjectId
            // 
            this.lbProjectId.AutoSize = true;
            this.lbProjectId.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbProjectId.Location = new System.Drawing.Point(0, 0);
            this.lbProjectId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbProjectId.Name = "lbProjectId";
            this.lbProjectId.Size = new System.Drawing.Size(87, 15);
            this.lbProjectId.TabIndex = 12;
            this.lbProjectId.Text = "projectId:";
            // 
            // lbBegin
            // 
            this.lbBegin.AutoSize = true;
            this.lbBegin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbBegin.Location = new System.Drawing.Point(391, 0);
            this.lbBegin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBegin.Name = "lbBegin";
            this.lbBegin.Size = new System.Drawing.Size(75, 15);
            this.lbBegin.TabIndex = 11;
            this.lbBegin.Text = "开始时间:";
            // 
            // dtpBegin
            // 
            this.dtpBegin.CustomFormat = "yyyyMMddHHmmss";
            this.dtpBegin.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(466, 0);
            this.dtpBegin.Margin = new System.Windows.Forms.Padding(4);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(161, 25);
            this.dtpBegin.TabIndex = 10;
            // 
            // cbHasPicture
            // 
            this.cbHasPicture.AutoSize = true;
            this.cbHasPicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbHasPicture.Location = new System.Drawing.Point(716, 0);
            this.cbHasPicture.Name = "cbHasPicture";
            this.cbHasPicture.Size = new System.Drawing.Size(89, 27);
            this.cbHasPicture.TabIndex = 15;
            this.cbHasPicture.Text = "包含图片";
            this.cbHasPicture.UseVisualStyleBackColor = true;
            // 
            // UserControlGetRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbGetResponse);
            this.Controls.Add(this.plGetRequestPrameters);
            this.Controls.Add(this.plGetRequest);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UserControlGetRequest";
            this.Size = new System.Drawing.Size(965, 662);
            this.gbGetResponse.ResumeLayout(false);
            this.gbGetResponse.PerformLayout();
            this.plGetRequest.ResumeLayout(false);
            this.plGetRequest.PerformLayout();
            this.plGetRequestPrameters.ResumeLayout(false);
            this.plGetRequestPrameters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbGetResponse;
        private System.Windows.Forms.TextBox tbGetResponse;
        private System.Windows.Forms.Panel plGetRequest;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.TextBox tbApiAddress;
        private System.Windows.Forms.Label lbApiAddress;
        private System.Windows.Forms.ComboBox cbApi;
        private System.Windows.Forms.Panel plGetRequestPrameters;
        private System.Windows.Forms.TextBox tbMS;
        private System.Windows.Forms.Label lbMS;
        private System.Windows.Forms.TextBox tbProjectId;
        private System.Windows.Forms.Label lbProjectId;
        private System.Windows.Forms.Label lbBegin;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.CheckBox cbHasPicture;
    }
}
