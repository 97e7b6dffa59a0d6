/*
 * Builds the main window of a desktop tester for a set of remote HTTP endpoints. The top group box
 * lets the user pick a license file, and the click handler loads it through the REST client
 * library and keeps the server root address it yields in the static serverUrl. Below that, a tab
 * control holds six request user controls. The constructor gives each control its own list of
 * display names and paths. The controls exist only after InitializeComponent runs, so the
 * constructor configures them afterwards.
 */
using VALRELIO.Cloud.RestClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GetBillDemo
{
    public class Demo : Form
    {
        //必填：RestServiceClient声明必须是静态类型，在授权成功后自动设置服务器url。
        public static RestServiceClient restClient = new RestServiceClient();

        //必填：返回授权文件中的服务器URL
        public static string serverUrl = "";

        private Dictionary<string, string> _lxDic = new Dictionary<string, string>();

        /// <summary>
        /// Container for non-visual components; nothing in InitializeComponent assigns it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Demo()
        {
            // Must come first, because it creates every user control the following lines write to;
            // moving any assignment above it would throw a NullReferenceException.
            InitializeComponent();

            // Sets the pull tab control's begin field to the moment the form is constructed,
            // before its endpoint list is assigned.
            ucGetRequestBusinessResources.begin = DateTime.Now;

            #region tpBasicResoursesPush Apis
            // Each region below builds one list in Add order and assigns it to one tab's control;
            // each entry pairs a display label with a path that carries no host, e.g. the first
            // one here is /api/inspection/v1.0/syncdata/syncVenderData.
            List<ApiClass> apis1 = new List<ApiClass>();
            ApiClass api11 = new ApiClass()
            {
                name = "导入合作单位接口",
                apiAddress = "/api/inspection/v1.0/syncdata/syncVenderData",
            };
            ApiClass api12 = new ApiClass()
            {
                name = "导入本项目合作单位接口",
                apiAddress = "/inspection-micro-services/api/v1.0/syncdata/syncProjectVenderData",
            };
            ApiClass api13 = new ApiClass()
            {
                name = "导入材料字典接口",
                apiAddress = "/api/inspection/v1.0/syncdata/syncDictCatalog",
            };
            ApiClass api14 = new ApiClass()
            {
                name = "导入本项目材料字典接口",
                apiAddress = "/api/inspection/v1.0/projectMaterial/addProjectMaterials",
            };

            ApiClass api15 = new ApiClass()
            {
                name = "部位导入接口",
                apiAddress = "/api/inspection/v1.0/position/syncPosition",
            };
            ApiClass api16 = new ApiClass()
            {
                name = "导入本项目附加费接口",
                apiAddress = "/gys/gems-web-api/surcharge/sync",
            };
            apis1.Add(api11);
            apis1.Add(api12);
            apis1.Add(api13);
            apis1.Add(api14);
            apis1.Add(api15);
            apis1.Add(api16);
            // The six basic push entries keep the order of the Add calls above.
            this.ucPostRequestBasicResourcesPush.apis = apis1;
            #endregion

            #region tpBusinessResourcesPush Apis
            List<ApiClass> apis2 = new List<ApiClass>();
            ApiClass api21 = new ApiClass()
            {
                name = "导入项目已发货运单接口",
                apiAddress = "/inspection-micro-services/api/v1.0/waybills",
            };
            ApiClass api22 = new ApiClass()
            {
                name = "导入项目合同信息接口",
                apiAddress = "/gys/gems-web-api/contract/batchSave",
            };
            ApiClass api23 = new ApiClass()
            {
                name = "导入公司层合同信息接口",
                apiAddress = "/gys/gems-web-api/contract/saveOrgContract",
            };
            ApiClass api24 = new ApiClass()
            {
                name = "导入项目层用料申请单接口",
                apiAddress = "/gys/inspection-micro-service-web-api/requisition/batchAdd",
            };
            // Sits next to api24 with a path that differs only in batch/add versus batchAdd; both
            // stay in the list as separate choices.
            ApiClass api25 = new ApiClass()
            {
                name = "导入项目层用料申请单接口-v1.0",
                apiAddress = "/gys/inspection-micro-service-web-api/requisition/batch/add",
            };
            ApiClass api26 = new ApiClass()
            {
                name = "导入项目层申请单作废接口",
                apiAddress = "/gys/inspection-micro-service-web-api/requisition/batch/discard",
            };
            apis2.Add(api21);
            apis2.Add(api22);
            apis2.Add(api23);
            apis2.Add(api24);
            apis2.Add(api25);
            apis2.Add(api26);
            // Six business push entries go to the POST control on the business push tab.
            this.ucPostRequestBusinessResoures.apis = apis2;
            #endregion

            #region tpBusinessResourcesPull
            // Ten entries, api30 to api39, feed the GET control on the pull tab: normal and void
            // weigh-bill lists for receiving, issuing and other bills, then two mixing-station
            // lists, a sign-in bill list and an inventory list.
            List<ApiClass> apis3 = new List<ApiClass>();
            ApiClass api30 = new ApiClass()
            {
                name = "获取正常收料磅单数据",
                apiAddress = "/gys/inspection-api-service/integrate/getSLlist",
            };
            ApiClass api31 = new ApiClass()
            {
                name = "获取作废收料磅单数据",
                apiAddress = "/gys/inspection-api-service/integrate/getSLDeletelist",
            };
            ApiClass api32 = new ApiClass()
            {
                name = "获取正常发料磅单数据",
                apiAddress = "/gys/inspection-api-service/integrate/getFLlist",
            };
            ApiClass api33 = new ApiClass()
            {
                name = "获取作废发料磅单数据",
                apiAddress = "/gys/inspection-api-service/integrate/getFLDeletelist",
            };
            ApiClass api34 = new ApiClass()
            {
                name = "获取正常其他磅单数据",
                apiAddress = "/gys/inspection-api-service/integrate/getQTlist",
            };
            ApiClass api35 = new ApiClass()
            {
                name = "获取作废其他磅单数据",
                apiAddress = "/gys/inspection-api-service/integrate/getQTDeletelist",
            };
            ApiClass api36 = new ApiClass()
            {
                name = "获取搅拌站机组生产数据",
                apiAddress = "/api/mix/v1.0/mix/product/getMachineProductList",
            };
            ApiClass api37 = new ApiClass()
            {
                name = "获取搅拌站手工下料数据",
                apiAddress = "/api/mix/v1.0/mix/product/getManualProductList",
            };
            ApiClass api38 = new ApiClass()
            {
                name = "获取签收单接口",
                apiAddress = "/api/inspection/v1.0/signinBill/getList",
            };
            //4.17 inventory/getInventoryList
            ApiClass api39 = new ApiClass()
            {
                name = "获取原材盘点单接口",
                apiAddress = "/gys/inspection-api-service/inventory/getInventoryList",
            };
            apis3.Add(api30);
            apis3.Add(api31);
            apis3.Add(api32);
            apis3.Add(api33);
            apis3.Add(api34);
            apis3.Add(api35);
            apis3.Add(api36);
            apis3.Add(api37);
            apis3.Add(api38);
            apis3.Add(api39);
            this.ucGetRequestBusinessResources.apis = apis3;
            #endregion

            #region ucPostRequestBusinessResourcesPullPost
            // A single-entry list for the POST control on the tpBusinessResourcesPullPost tab,
            // holding the bill image address call.
            List<ApiClass> apis4 = new List<ApiClass>();
            ApiClass api40 = new ApiClass()
            {
                name = "获取磅单图片地址接口",
                apiAddress = "/gys/inspection-api-service/integrate/getBillImg",
            };
            apis4.Add(api40);
            this.ucPostRequestBusinessResourcesPullPost.apis = apis4;
            #endregion

            #region ucPostRequestOther
            // Fault reporting gets its own POST control, with one entry.
            List<ApiClass> apis5 = new List<ApiClass>();
            ApiClass api51 = new ApiClass()
            {
                name = "集成故障上报接口",
                apiAddress = "/gys/tl/services/trace/api-fault-log",
            };
            apis5.Add(api51);
            this.ucPostRequestOther.apis = apis5;
            #endregion

            #region ucGetOther
            // The GET control for other requests gets two entries: integrated projects and the
            // tenant's company list.
            List<ApiClass> apis6 = new List<ApiClass>();
            ApiClass api61 = new ApiClass()
            {
                name = "获取集成项目接口",
                apiAddress = "/api/inspection/v1.0/project/getTenantHasCodeProject",
            };
            //<!--查询租户下所有的公司信息-->
            ApiClass api62 = new ApiClass()
            {
                name = "获取租户下所有的公司信息",
                apiAddress = "/gys/system/org/company-list",
            };
            apis6.Add(api61);
            apis6.Add(api62);
            this.ucGetRequestOther.apis = apis6;
            #endregion
        }

        /// <summary>
        /// Lets the user choose a license file, loads it, and shows the server root address it
        /// yields; cancelling the dialog changes nothing.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = "";
            openFileDialog.Filter = "授权文件(*.lic)|*.lic|所有文件(*.*)|*.*";
            // FilterIndex is 1-based, so 1 preselects the *.lic filter rather than all files.
            openFileDialog.FilterIndex = 1;
            openFileDialog.FileName = "";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing elsewhere doesn't shift relative paths.
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
               // The path is shown before loading, so it stays in the box even when loading fails.
               filePath.Text = openFileDialog.FileName;
               try
               {
                  //读取lic文件，并加载授权服务器地址
                  RestServiceClient.LoadLicense(openFileDialog.FileName);
                  // Read only after LoadLicense returns; if it throws, control jumps to the catch
                  // and serverUrl and the address box keep their previous values.
                  serverUrl = RestServiceClient.RestRootAddress;
                  this.serverAddress.Text = serverUrl;
               }
               catch (Exception ex)
               {
                  // Any failure is reported only by its message; the user can press the button
                  // again to retry.
                  MessageBox.Show(ex.Message);
               }
            }
        }

        /// <summary>
        /// Standard Form dispose pattern: components are released only when disposing is true, then
        /// the base class frees the window handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout code: SuspendLayout and ResumeLayout bracket the setup so layout
        /// runs once at the end. The pages are added to tcAPI in the display order basic push,
        /// business push, POST pull, pull, other POST, other GET, which differs from their TabIndex
        /// numbers. gbLic is added to the form after tcAPI, and WinForms docks the last-added
        /// control first, so the group box takes the top 100 pixels and the Fill-docked tab control
        /// takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Demo));
            this.gbLic = new System.Windows.Forms.GroupBox();
            this.serverAddress = new System.Windows.Forms.TextBox();
            this.lbURL = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.filePath = new System.Windows.Forms.TextBox();
            this.lbFilePath = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tpOthserGet = new System.Windows.Forms.TabPage();
            this.ucGetRequestOther = new GetBillDemo.UserControlGetRequest();
            this.tpOtherPost = new System.Windows.Forms.TabPage();
            this.ucPostRequestOther = new GetBillDemo.UserControlPostRequest();
            this.tpBusinessResourcesPull = new System.Windows.Forms.TabPage();
            this.ucGetRequestBusinessResources = new GetBillDemo.UserControlGetRequest();
            this.tpBusinessResourcesPush = new System.Windows.Forms.TabPage();
            this.ucPostRequestBusinessResoures = new GetBillDemo.UserControlPostRequest();
            this.tpBasicResourcesPush = new System.Windows.Forms.TabPage();
            this.ucPostRequestBasicResourcesPush = new GetBillDemo.UserControlPostRequest();
            this.tcAPI = new System.Windows.Forms.TabControl();
            this.tpBusinessResourcesPullPost = new System.Windows.Forms.TabPage();
            this.ucPostRequestBusinessResourcesPullPost = new GetBillDemo.UserControlPostRequest();
            this.gbLic.SuspendLayout();
            this.tpOthserGet.SuspendLayout();
            this.tpOtherPost.SuspendLayout();
            this.tpBusinessResourcesPull.SuspendLayout();
            this.tpBusinessResourcesPush.SuspendLayout();
            this.tpBasicResourcesPush.SuspendLayout();
            this.tcAPI.SuspendLayout();
            this.tpBusinessResourcesPullPost.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLic
            // 
            this.gbLic.Controls.Add(this.serverAddress);
            this.gbLic.Controls.Add(this.lbURL);
            this.gbLic.Controls.Add(this.btnSelect);
            this.gbLic.Controls.Add(this.filePath);
            this.gbLic.Controls.Add(this.lbFilePath);
            this.gbLic.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLic.Location = new System.Drawing.Point(0, 0);
            this.gbLic.Margin = new System.Windows.Forms.Padding(4);
            this.gbLic.Name = "gbLic";
            this.gbLic.Padding = new System.Windows.Forms.Padding(4);
            this.gbLic.Size = new System.Drawing.Size(1068, 100);
            this.gbLic.TabIndex = 0;
            this.gbLic.TabStop = false;
            this.gbLic.Text = "授权文件";
            // 
            // serverAddress
            // 
            this.serverAddress.BackColor = System.Drawing.SystemColors.Window;
            this.serverAddress.Location = new System.Drawing.Point(105, 60);
            this.serverAddress.Margin = new System.Windows.Forms.Padding(4);
            this.serverAddress.Name = "serverAddress";
            this.serverAddress.ReadOnly = true;
            this.serverAddress.Size = new System.Drawing.Size(733, 25);
            this.serverAddress.TabIndex = 4;
            // 
            // lbURL
            // 
            this.lbURL.AutoSize = true;
            this.lbURL.Location = new System.Drawing.Point(9, 64);
            this.lbURL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbURL.Name = "lbURL";
            this.lbURL.Size = new System.Drawing.Size(46, 15);
            this.lbURL.TabIndex = 3;
            this.lbURL.Text = "URL：";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(881, 30);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(135, 29);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "选择授权文件";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // filePath
            // 
            this.filePath.BackColor = System.Drawing.SystemColors.Window;
            this.filePath.Location = new System.Drawing.Point(105, 26);
            this.filePath.Margin = new System.Windows.Forms.Padding(4);
            this.filePath.Name = "filePath";
            this.filePath.ReadOnly = true;
            this.filePath.Size = new System.Drawing.Size(733, 25);
            this.filePath.TabIndex = 1;
            // 
            // lbFilePath
            // 
            this.lbFilePath.AutoSize = true;
            this.lbFilePath.Location = new System.Drawing.Point(9, 30);
            this.lbFilePath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbFilePath.Name = "lbFilePath";
            this.lbFilePath.Size = new System.Drawing.Size(82, 15);
            this.lbFilePath.TabIndex = 0;
            this.lbFilePath.Text = "授权文件：";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // tpOthserGet
            // 
            this.tpOthserGet.Controls.Add(this.ucGetRequestOther);
            this.tpOthserGet.Location = new System.Drawing.Point(4, 25);
            this.tpOthserGet.Name = "tpOthserGet";
            this.tpOthserGet.Size = new System.Drawing.Size(1060, 659);
            this.tpOthserGet.TabIndex = 9;
            this.tpOthserGet.Text = "其它Get请求";
            this.tpOthserGet.UseVisualStyleBackColor = true;
            // 
            // ucGetRequestOther
            // 
            this.ucGetRequestOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGetRequestOther.Location = new System.Drawing.Point(0, 0);
            this.ucGetRequestOther.Margin = new System.Windows.Forms.Padding(4);
            this.ucGetRequestOther.Name = "ucGetRequestOther";
            this.ucGetRequestOther.Size = new System.Drawing.Size(1060, 659);
            this.ucGetRequestOther.TabIndex = 0;
            // 
            // tpOtherPost
            // 
            this.tpOtherPost.Controls.Add(this.ucPostRequestOther);
            this.tpOtherPost.Location = new System.Drawing.Point(4, 25);
            this.tpOtherPost.Margin = new System.Windows.Forms.Padding(4);
            this.tpOtherPost.Name = "tpOtherPost";
            this.tpOtherPost.Size = new System.Drawing.Size(1060, 659);
            this.tpOtherPost.TabIndex = 8;
            this.tpOtherPost.Text = "其它Post请求";
            this.tpOtherPost.UseVisualStyleBackColor = true;
            // 
            // ucPostRequestOther
            // 
            this.ucPostRequestOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPostRequestOther.Location = new System.Drawing.Point(0, 0);
            this.ucPostRequestOther.Margin = new System.Windows.Forms.Padding(4);
            this.ucPostRequestOther.Name = "ucPostRequestOther";
            this.ucPostRequestOther.Size = new System.Drawing.Size(1060, 659);
            this.ucPostRequestOther.TabIndex = 0;
            // 
            // tpBusinessResourcesPull
            // 
            this.tpBusinessResourcesPull.Controls.Add(this.ucGetRequestBusinessResources);
            this.tpBusinessResourcesPull.Location = new System.Drawing.Point(4, 25);
            this.tpBusinessResourcesPull.Margin = new System.Windows.Forms.Padding(4);
            this.tpBusinessResourcesPull.Name = "tpBusinessResourcesPull";
            this.tpBusinessResourcesPull.Size = new System.Drawing.Size(1060, 659);
            this.tpBusinessResourcesPull.TabIndex = 7;
            this.tpBusinessResourcesPull.Text = "业务资源拉取";
            this.tpBusinessResourcesPull.UseVisualStyleBackColor = true;
            // 
            // ucGetRequestBusinessResources
            // 
            this.ucGetRequestBusinessResources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGetRequestBusinessResources.Location = new System.Drawing.Point(0, 0);
            this.ucGetRequestBusinessResources.Margin = new System.Windows.Forms.Padding(4);
            this.ucGetRequestBusinessResources.Name = "ucGetRequestBusinessResources";
            this.ucGetRequestBusinessResources.Size = new System.Drawing.Size(1060, 659);
            this.ucGetRequestBusinessResources.TabIndex = 0;
            // 
            // tpBusinessResourcesPush
            // 
            this.tpBusinessResourcesPush.Controls.Add(this.ucPostRequestBusinessResoures);
            this.tpBusinessResourcesPush.Location = new System.Drawing.Point(4, 25);
            this.tpBusinessResourcesPush.Margin = new System.Windows.Forms.Padding(4);
            this.tpBusinessResourcesPush.Name = "tpBusinessResourcesPush";
            this.tpBusinessResourcesPush.Size = new System.Drawing.Size(1060, 659);
            this.tpBusinessResourcesPush.TabIndex = 6;
            this.tpBusinessResourcesPush.Text = "业务资源推送";
            this.tpBusinessResourcesPush.UseVisualStyleBackColor = true;
            // 
            // ucPostRequestBusinessResoures
            // 
            this.ucPostRequestBusinessResoures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPostRequestBusinessResoures.Location = new System.Drawing.Point(0, 0);
            this.ucPostRequestBusinessResoures.Margin = new System.Windows.Forms.Padding(4);
            this.ucPostRequestBusinessResoures.Name = "ucPostRequestBusinessResoures";
            this.ucPostRequestBusinessResoures.Size = new System.Drawing.Size(1060, 659);
            this.ucPostRequestBusinessResoures.TabIndex = 0;
            // 
            // tpBasicResourcesPush
            // 
            this.tpBasicResourcesPush.Controls.Add(this.ucPostRequestBasicResourcesPush);
            this.tpBasicResourcesPush.Location = new System.Drawing.Point(4, 25);
            this.tpBasicResourcesPush.Margin = new System.Windows.Forms.Padding(4);
            this.tpBasicResourcesPush.Name = "tpBasicResourcesPush";
            this.tpBasicResourcesPush.Size = new System.Drawing.Size(1060, 659);
            this.tpBasicResourcesPush.TabIndex = 5;
            this.tpBasicResourcesPush.Text = "基础资源推送";
            this.tpBasicResourcesPush.UseVisualStyleBackColor = true;
            // 
            // ucPostRequestBasicResourcesPush
            // 
            this.ucPostRequestBasicResourcesPush.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPostRequestBasicResourcesPush.Location = new System.Drawing.Point(0, 0);
            this.ucPostRequestBasicResourcesPush.Margin = new System.Windows.Forms.Padding(4);
            this.ucPostRequestBasicResourcesPush.Name = "ucPostRequestBasicResourcesPush";
            this.ucPostRequestBasicResourcesPush.Size = new System.Drawing.Size(1060, 659);
            this.ucPostRequestBasicResourcesPush.TabIndex = 0;
            // 
            // tcAPI
            // 
            this.tcAPI.Controls.Add(this.tpBasicResourcesPush);
            this.tcAPI.Controls.Add(this.tpBusinessResourcesPush);
            this.tcAPI.Controls.Add(this.tpBusinessResourcesPullPost);
            this.tcAPI.Controls.Add(this.tpBusinessResourcesPull);
            this.tcAPI.Controls.Add(this.tpOtherPost);
            this.tcAPI.Controls.Add(this.tpOthserGet);
            this.tcAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAPI.Location = new System.Drawing.Point(0, 100);
            this.tcAPI.Margin = new System.Windows.Forms.Padding(4);
            this.tcAPI.Name = "tcAPI";
            this.tcAPI.SelectedIndex = 0;
            this.tcAPI.Size = new System.Drawing.Size(1068, 688);
            this.tcAPI.TabIndex = 1;
            // 
            // tpBusinessResourcesPullPost
            // 
            this.tpBusinessResourcesPullPost.Controls.Add(this.ucPostRequestBusinessResourcesPullPost);
            this.tpBusinessResourcesPullPost.Location = new System.Drawing.Point(4, 25);
            this.tpBusinessResourcesPullPost.Name = "tpBusinessResourcesPullPost";
            this.tpBusinessResourcesPullPost.Size = new System.Drawing.Size(1060, 659);
            this.tpBusinessResourcesPullPost.TabIndex = 10;
            this.tpBusinessResourcesPullPost.Text = "业务资源推送（POST）";
            this.tpBusinessResourcesPullPost.UseVisualStyleBackColor = true;
            // 
            // ucPostRequestBusinessResourcesPullPost
            // 
            this.ucPostRequestBusinessResourcesPullPost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPostRequestBusinessResourcesPullPost.Location = new System.Drawing.Point(0, 0);
            this.ucPostRequestBusinessResourcesPullPost.Margin = new System.Windows.Forms.Padding(4);
            this.ucPostRequestBusinessResourcesPullPost.Name = "ucPostRequestBusinessResourcesPullPost";
            this.ucPostRequestBusinessResourcesPullPost.Size = new System.Drawing.Size(1060, 659);
            this.ucPostRequestBusinessResourcesPullPost.TabIndex = 0;
            // 
            // Demo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 788);
            this.Controls.Add(this.tcAPI);
            this.Controls.Add(this.gbLic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Demo";
            this.Text = "Demo";
            this.gbLic.ResumeLayout(false);
            this.gbLic.PerformLayout();
            this.tpOthserGet.ResumeLayout(false);
            this.tpOtherPost.ResumeLayout(false);
            this.tpBusinessResourcesPull.ResumeLayout(false);
            this.tpBusinessResourcesPush.ResumeLayout(false);
            this.tpBasicResourcesPush.ResumeLayout(false);
            this.tcAPI.ResumeLayout(false);
            this.tpBusinessResourcesPullPost.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Child controls, all created and wired in InitializeComponent; the four
        /// UserControlPostRequest and two UserControlGetRequest fields receive their endpoint lists
        /// in the constructor.
        /// </summary>
        private System.Windows.Forms.GroupBox gbLic;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox filePath;
        private System.Windows.Forms.Label lbFilePath;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox serverAddress;
        private System.Windows.Forms.Label lbURL;
        private System.Windows.Forms.TabPage tpOthserGet;
        private UserControlGetRequest ucGetRequestOther;
        private System.Windows.Forms.TabPage tpOtherPost;
        private UserControlPostRequest ucPostRequestOther;
        private System.Windows.Forms.TabPage tpBusinessResourcesPull;
        private UserControlGetRequest ucGetRequestBusinessResources;
        private System.Windows.Forms.TabPage tpBusinessResourcesPush;
        private UserControlPostRequest ucPostRequestBusinessResoures;
        private System.Windows.Forms.TabPage tpBasicResourcesPush;
        private UserControlPostRequest ucPostRequestBasicResourcesPush;
        private System.Windows.Forms.TabControl tcAPI;
        private System.Windows.Forms.TabPage tpBusinessResourcesPullPost;
        private UserControlPostRequest ucPostRequestBusinessResourcesPullPost;
    }
}
