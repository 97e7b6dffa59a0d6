/*
 * Drives the Demo form as a user would, reading its private controls by reflection through Field:
 * a tab is selected, an endpoint is picked by name in that tab's cbApi box, parameters are typed
 * and the send button is clicked. Requests go to the CloudServer that the class fixture runs,
 * which echoes method, path, query, cookies and body inside data. Answer reads that echo back out
 * of the response box. The sending tests call ConnectLicensedServer before ShowDemo, because the
 * licence and Demo.serverUrl are static and must point at the fixture's address first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using VALRELIO.Cloud.RestClient;
using Xunit;
using static GetBillDemo.Tests.CloudServerFixture;

namespace GetBillDemo.Tests
{
    public class DemoTests : IClassFixture<CloudServerFixture>
    {
        private readonly CloudServerFixture _cloud;

        public DemoTests(CloudServerFixture cloud)
        {
            _cloud = cloud;
        }

        /// <summary>
        /// Show is needed because a WinForms control reports Visible as false while its form is not
        /// shown, so the visibility checks would fail on a form that was only constructed.
        /// </summary>
        private static Demo ShowDemo()
        {
            Demo demo = new Demo();
            demo.Show();
            return demo;
        }

        // Opens the tab whose control is named, then picks the endpoint shown under that name.
        private static UserControl Choose(Demo demo, string control, string endpoint)
        {
            UserControl uc = Field<UserControl>(demo, control);
            // The cast assumes the user control sits directly on its TabPage; selecting that page
            // also lets the control report itself visible.
            Field<TabControl>(demo, "tcAPI").SelectedTab = (TabPage)uc.Parent;
            ComboBox cbApi = Field<ComboBox>(uc, "cbApi");
            // FindIndex gives -1 for a name no item has, and SelectedIndex -1 only clears the
            // choice, so a misspelt endpoint does not throw here and shows up later as a failed
            // assertion; Cast throws if any item is not an ApiClass.
            cbApi.SelectedIndex = cbApi.Items.Cast<ApiClass>().ToList().FindIndex(api => api.name == endpoint);
            return uc;
        }

        // The platform's answer as the response box shows it: indented by four, then parsed.
        private static JToken Answer(UserControl uc, string responseBox)
        {
            // Line endings are folded to \n so the Contains check below matches whatever newline
            // the text box holds.
            string text = Field<TextBox>(uc, responseBox).Text.Replace("\r\n", "\n");
            // The expected text pins the formatting: a four-space indent, success first, and
            // method as the first key of data, which is how the generic echo branch of CloudServer
            // answers rather than a credence answer.
            Assert.Contains("\n    \"success\": true,\n    \"data\": {\n        \"method\"", text);
            return JObject.Parse(text)["data"];
        }

        private void ConnectLicensedServer()
        {
            // License installs the fixture's access id, secret and address as the static licence,
            // so RestRootAddress, copied next, is the fixture's root.
            _cloud.License();
            // As btnSelect_Click does once a licence is loaded.
            Demo.serverUrl = RestServiceClient.RestRootAddress;
        }

        [Fact]
        public void Start_ShowsTheSixTabsWithTheirEndpoints()
        {
            // The using block disposes the form at the end, so each test starts from a fresh Demo.
            using (Demo demo = ShowDemo())
            {
                TabControl tabs = Field<TabControl>(demo, "tcAPI");
                Assert.Equal(new[] { "基础资源推送", "业务资源推送", "业务资源推送（POST）", "业务资源拉取", "其它Post请求", "其它Get请求" },
                    tabs.TabPages.Cast<TabPage>().Select(page => page.Text));

                // counts and firstAddresses are indexed by tab position, so they must follow the
                // order of the titles above; the counts add up to 26 endpoints, and each address
                // is what its tab shows before any choice is made.
                int[] counts = { 6, 6, 1, 10, 1, 2 };
                string[] firstAddresses =
                {
                    "/api/inspection/v1.0/syncdata/syncVenderData",
                    "/inspection-micro-services/api/v1.0/waybills",
                    "/gys/inspection-api-service/integrate/getBillImg",
                    "/gys/inspection-api-service/integrate/getSLlist",
                    "/gys/tl/services/trace/api-fault-log",
                    "/api/inspection/v1.0/project/getTenantHasCodeProject",
                };
                for (int i = 0; i < tabs.TabPages.Count; i++)
                {
                    // Each page is assumed to hold its user control as its first control.
                    Control uc = tabs.TabPages[i].Controls[0];
                    Assert.Equal(counts[i], Field<ComboBox>(uc, "cbApi").Items.Count);
                    Assert.Equal(firstAddresses[i], Field<TextBox>(uc, "tbApiAddress").Text);
                }
                Assert.Equal(16, demo.Icon.Width);
            }
        }

        [Fact]
        public void EndpointChoice_ShowsTheParametersThatEndpointTakes()
        {
            using (Demo demo = ShowDemo())
            {
                // pull keeps the same control across the later Choose calls, so the checks after
                // each choice read the state that choice left behind.
                UserControl pull = Choose(demo, "ucGetRequestBusinessResources", "获取签收单接口");
                Assert.Equal("/api/inspection/v1.0/signinBill/getList", Field<TextBox>(pull, "tbApiAddress").Text);
                Assert.Equal("获取签收单接口", Field<GroupBox>(pull, "gbGetResponse").Text);
                Assert.True(Field<TextBox>(pull, "tbProjectId").Visible);
                Assert.True(Field<DateTimePicker>(pull, "dtpBegin").Visible);
                Assert.True(Field<CheckBox>(pull, "cbHasPicture").Visible);

                Choose(demo, "ucGetRequestBusinessResources", "获取作废发料磅单数据");
                Assert.True(Field<CheckBox>(pull, "cbHasPicture").Visible);

                // Here cbHasPicture is hidden while the project id box stays, unlike the two
                // endpoints before it.
                Choose(demo, "ucGetRequestBusinessResources", "获取原材盘点单接口");
                Assert.False(Field<CheckBox>(pull, "cbHasPicture").Visible);
                Assert.True(Field<TextBox>(pull, "tbProjectId").Visible);

                // The other GET tab hides all four parameter inputs for this endpoint.
                UserControl other = Choose(demo, "ucGetRequestOther", "获取租户下所有的公司信息");
                Assert.Equal("/gys/system/org/company-list", Field<TextBox>(other, "tbApiAddress").Text);
                Assert.False(Field<TextBox>(other, "tbProjectId").Visible);
                Assert.False(Field<DateTimePicker>(other, "dtpBegin").Visible);
                Assert.False(Field<TextBox>(other, "tbMS").Visible);
                Assert.False(Field<CheckBox>(other, "cbHasPicture").Visible);
            }
        }

        [Fact]
        public void GetTab_SendsTheChosenEndpointWithItsParameters()
        {
            ConnectLicensedServer();
            using (Demo demo = ShowDemo())
            {
                UserControl pull = Choose(demo, "ucGetRequestBusinessResources", "获取正常收料磅单数据");
                Field<TextBox>(pull, "tbProjectId").Text = "P1";
                ((UserControlGetRequest)pull).begin = new DateTime(2026, 1, 2, 3, 4, 5);
                Field<TextBox>(pull, "tbMS").Text = "5";
                Field<CheckBox>(pull, "cbHasPicture").Checked = true;
                // PerformClick raises Click synchronously and the answer is read at once, so this
                // relies on the handler finishing the request before it returns.
                Field<Button>(pull, "btnGet").PerformClick();

                JToken data = Answer(pull, "tbGetResponse");
                Assert.Equal("GET", (string)data["method"]);
                Assert.Equal("/gys/inspection-api-service/integrate/getSLlist", (string)data["path"]);
                Assert.Equal("P1", (string)data["query"]["projectId"]);
                // Worked value: 2026-01-02 03:04:05 gives 20260102030405, and tbMS "5" follows,
                // padded to three digits as 005.
                Assert.Equal("20260102030405005", (string)data["query"]["beginTimestamp"]);
                // "True" is how .NET writes a true bool, so hasPicture carries the checkbox's
                // Checked value in that form.
                Assert.Equal("True", (string)data["query"]["hasPicture"]);
            }
        }

        [Fact]
        public void GetTab_SendsNoQueryForAnEndpointWithoutParameters()
        {
            ConnectLicensedServer();
            using (Demo demo = ShowDemo())
            {
                UserControl other = Choose(demo, "ucGetRequestOther", "获取集成项目接口");
                Field<Button>(other, "btnGet").PerformClick();

                JToken data = Answer(other, "tbGetResponse");
                Assert.Equal("/api/inspection/v1.0/project/getTenantHasCodeProject", (string)data["path"]);
                // CloudServer turns every query key into a property, a nameless one into "", so an
                // empty object means no query string was sent at all.
                Assert.Empty((JObject)data["query"]);
            }
        }

        [Fact]
        public void PostTab_SendsTheTypedBody()
        {
            ConnectLicensedServer();
            using (Demo demo = ShowDemo())
            {
                UserControl push = Choose(demo, "ucPostRequestBasicResourcesPush", "导入合作单位接口");
                string body = "{\"venders\":[{\"code\":\"V1\",\"name\":\"A\"}]}";
                Field<TextBox>(push, "tbPostParms").Text = body;
                Field<Button>(push, "btnPost").PerformClick();

                JToken data = Answer(push, "tbPostResponse");
                Assert.Equal("POST", (string)data["method"]);
                Assert.Equal("/api/inspection/v1.0/syncdata/syncVenderData", (string)data["path"]);
                // DeepEquals compares structure, so the body may be reformatted on the way as long
                // as the same JSON arrives.
                Assert.True(JToken.DeepEquals(JToken.Parse(body), data["body"]));
            }
        }
    }
}
