/*
 * A user control that lets the user pick a GET endpoint from a bound list, fill in query values,
 * send the request through the shared Demo client and show the reply. Choosing an entry in cbApi
 * fills the address box, titles the response group and shows or hides the parameter inputs.
 * btnGet_Click then reads those same visibility flags to decide which query parameters to add.
 * Server errors and exceptions are reported in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Cloud.RestClient;

namespace GetBillDemo
{
    public partial class UserControlGetRequest : UserControl
    {
        public UserControlGetRequest()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Write-only; binds the list to cbApi, which displays the name member, so every item must
        /// be an ApiClass for the selection handler's casts to work.
        /// </summary>
        public List<ApiClass> apis {
            set { cbApi.DataSource = value; }
        }

        public DateTime begin { set => dtpBegin.Value = value; }

        /// <summary>
        /// These visibility flags double as query switches: btnGet_Click adds a parameter only
        /// while its inputs are shown.
        /// </summary>
        private bool projectIdVisible {
            get=> lbProjectId.Visible;
            set { lbProjectId.Visible = value; tbProjectId.Visible = value; }
        }
        private bool beginVisible {
            get => lbBegin.Visible;
            set { lbBegin.Visible = value; dtpBegin.Visible = value; lbMS.Visible = value; tbMS.Visible = value; }
        }

        private bool hasPictureVisible
        {
            get => cbHasPicture.Visible;
            set { cbHasPicture.Visible = value; }
        }

        private void cbApi_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbApiAddress.Text = ((ApiClass)cbApi.SelectedItem).apiAddress;
            gbGetResponse.Text = ((ApiClass)cbApi.SelectedItem).name;
            if (gbGetResponse.Text.Contains("磅单数据") || gbGetResponse.Text.Contains("签收单接口"))
                hasPictureVisible = true;
            else
                hasPictureVisible = false;

            // Endpoints whose names contain these phrases take neither projectId nor a begin time,
            // so both input groups are hidden and neither parameter is sent.
            if (gbGetResponse.Text.Contains("获取租户下所有的公司信息")| gbGetResponse.Text.Contains("获取集成项目接口"))
            {
                projectIdVisible = false;
                beginVisible = false;
            }
            else
            {
                projectIdVisible = true;
                beginVisible = true;
            }        
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                string url = Demo.serverUrl + tbApiAddress.Text;
                string parms = "";
                if (projectIdVisible)
                {
                    parms = "projectId=" + tbProjectId.Text.Trim();
                }
                if (beginVisible)
                {
                    // Appends the picker's 14 digits plus three millisecond digits, so a
                    // millisecond box of 45 ends the value in 045; the & is added only when an
                    // earlier parameter exists.
                    parms += (string.IsNullOrWhiteSpace(parms) ? "" : "&") + "beginTimestamp="+ String.Format("{0:yyyyMMddHHmmss}", dtpBegin.Value)+ getMSString(tbMS.Text);
                }
                if (hasPictureVisible)
                {
                    // bool.ToString yields True or False, giving a query such as
                    // projectId=12&beginTimestamp=...&hasPicture=True.
                    parms += (string.IsNullOrWhiteSpace(parms) ? "" : "&") + "hasPicture=" + cbHasPicture.Checked.ToString();
                }
                // The ? is added only when some parameter was built, so an endpoint with all
                // inputs hidden is called with the bare address.
                url += (string.IsNullOrWhiteSpace(parms) ? "" : "?") + parms;
                RestResponseInfo resp = Demo.restClient.Get(url);
                if (resp.Success)
                {
                    string respStr = resp.ResponseString;
                    if (!string.IsNullOrWhiteSpace(respStr))
                    {
                        tbGetResponse.Text = JsonUitl.ConvertJsonString(respStr);
                    }
                    else
                    {
                        // A blank successful body clears the box so that output from an earlier
                        // call does not linger.
                        tbGetResponse.Clear();
                    }
                }
                else
                {
                    MessageBox.Show(resp.ErrorCode + "  " + resp.ErrorMessage);
                }

           }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tbMS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through typing; with MaxLength 3, typed input stays at
            // most three digits for getMSString.
            if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Left-pads the millisecond text to three digits: null or empty gives 000, 7 gives 007 and
        /// 45 gives 045; any other length also falls back to 000.
        /// </summary>
        private string getMSString(string str)
        {
            string msString = "000";
            if (str != null && str.Length>0)
            {
                if (str.Length == 1)
                    msString ="00"+str;
                if (str.Length == 2)
                    msString = "0" + str;
                if (str.Length == 3)
                    msString =  str;
            }
            return msString;
        }
    }
}
