/*
 * A user control that posts a JSON body typed into the left box to an endpoint chosen from a bound
 * list and shows the reply on the right. Picking an entry in cbApi fills the read-only address box
 * and the group title, and btnPost_Click joins that address to Demo.serverUrl before sending
 * through the shared Demo client.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALRELIO.Cloud.RestClient;

namespace GetBillDemo
{
    public partial class UserControlPostRequest : UserControl
    {
        public UserControlPostRequest()
        {
            InitializeComponent();
        }

        public List<ApiClass> apis
        {
            set { cbApi.DataSource = value;}
        }

        private void cbApi_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbApiAddress.Text = ((ApiClass)cbApi.SelectedItem).apiAddress;
            gbPostResponse.Text = ((ApiClass)cbApi.SelectedItem).name;
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed body goes through JsonUitl.ConvertJsonString before sending, and
                // anything that method throws is caught below and shown in a message box.
                string postParms = JsonUitl.ConvertJsonString(tbPostParms.Text);
                string url = Demo.serverUrl + tbApiAddress.Text;

                RestResponseInfo resp = Demo.restClient.Post(url,postParms,ContentType.APPLICATION_JSON);
                if (resp.Success)
                {
                    string respStr = resp.ResponseString;
                    if (!string.IsNullOrWhiteSpace(respStr))
                    {
                        tbPostResponse.Text = JsonUitl.ConvertJsonString(respStr);
                    }
                    else
                    {
                        tbPostResponse.Clear();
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
    }
}
