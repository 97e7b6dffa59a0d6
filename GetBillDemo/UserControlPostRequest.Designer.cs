namespace GetBillDemo
{
    partial class UserControlPostRequest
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
            this.gbPostResponse = new System.Windows.Forms.GroupBox();
            this.tbPostResponse = new System.Windows.Forms.TextBox();
            this.tbPostParms = new System.Windows.Forms.TextBox();
            this.plPostRequest = new System.Windows.Forms.Panel();
            this.tbApiAddress = new System.Windows.Forms.TextBox();
            this.cbApi = new System.Windows.Forms.ComboBox();
            this.lbApiAddress = new System.Windows.Forms.Label();
            this.btnPost = new System.Windows.Forms.Button();
            this.gbPostResponse.SuspendLayout();
            this.plPostRequest.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPostResponse
            // 
            this.gbPostResponse.Controls.Add(this.tbPostResponse);
            this.gbPostResponse.Controls.Add(this.tbPostParms);
            this.gbPostResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPostResponse.Location = new System.Drawing.Point(0, 26);
            this.gbPostResponse.Margin = new System.Windows.Forms.Padding(4);
            this.gbPostResponse.Name = "gbPostResponse";
            this.gbPostResponse.Padding = new System.Windows.Forms.Padding(4);
            this.gbPostResponse.Size = new System.Drawing.Size(965, 636);
            this.gbPostResponse.TabIndex = 3;
            this.gbPostResponse.TabStop = false;
            // 
            // tbPostResponse
            // 
            this.tbPostResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPostResponse.Location = new System.Drawing.Point(351, 22);
            this.tbPostResponse.Margin = new System.Windows.Forms.Padding(4);
            this.tbPostResponse.Multiline = true;
            this.tbPostResponse.Name = "tbPostResponse";
            this.tbPostResponse.ReadOnly = true;
            this.tbPostResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPostResponse.Size = new System.Drawing.Size(610, 610);
            this.tbPostResponse.TabIndex = 1;
            // 
            // tbPostParms
            // 
            this.tbPostParms.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbPostParms.Location = new System.Drawing.Point(4, 22);
            this.tbPostParms.Margin = new System.Windows.Forms.Padding(4);
            this.tbPostParms.Multiline = true;
            this.tbPostParms.Name = "tbPostParms";
            this.tbPostParms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPostParms.Size = new System.Drawing.Size(347, 610);
            this.tbPostParms.TabIndex = 2;
            // 
            // plPostRequest
            // 
            this.plPostRequest.Controls.Add(this.tbApiAddress);
            this.plPostRequest.Controls.Add(this.cbApi);
            this.plPostRequest.Controls.Add(this.lbApiAddress);
            this.plPostRequest.Controls.Add(this.btnPost);
            this.plPostRequest.Dock = System.Windows.Forms.DockStyle.Top;
            this.plPostRequest.Location = new System.Drawing.Point(0, 0);
            this.plPostRequest.Margin = new System.Windows.Forms.Padding(4);
            this.plPostRequest.Name = "plPostRequest";
            this.plPostRequest.Size = new System.Drawing.Size(965, 26);
            this.plPostRequest.TabIndex = 2;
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
            // btnPost
            // 
            this.btnPost.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPost.Location = new System.Drawing.Point(865, 0);
            this.btnPost.Margin = new System.Windows.Forms.Padding(4);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(100, 26);
            this.btnPost.TabIndex = 2;
            this.btnPost.Text = "导入";
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // UserControlPostRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPostResponse);
            this.Controls.Add(this.plPostRequest);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UserControlPostRequest";
            this.Size = new System.Drawing.Size(965, 662);
            this.gbPostResponse.ResumeLayout(false);
            this.gbPostResponse.PerformLayout();
            this.plPostRequest.ResumeLayout(false);
            this.plPostRequest.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPostResponse;
        private System.Windows.Forms.TextBox tbPostResponse;
        private System.Windows.Forms.Panel plPostRequest;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.TextBox tbApiAddress;
        private System.Windows.Forms.Label lbApiAddress;
        private System.Windows.Forms.ComboBox cbApi;
        private System.Windows.Forms.TextBox tbPostParms;
    }
}
