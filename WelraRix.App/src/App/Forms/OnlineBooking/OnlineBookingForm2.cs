/*
 * Runs an online booking through an embedded browser. DoTransaction stores the controller, which
 * also serves as the provider through a cast. It then shows a "connecting" page built from the
 * controller's summary template and starts a one-second timer. The first tick copies the
 * provider's auth cookie into the browser and posts the provider's request data to its target
 * address. Each page that finishes loading is scanned for elements with the ids ibis-result,
 * ibis-close and ibis-product. Payloads that name a supplier or product not linked locally send
 * the browser back unless the user links them in a dialog.
 */
using WelraRix.App.Data.OnlineBooking;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Public;
using System;
using System.Linq;
using System.Windows.Forms;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.OnlineBooking
{
    public partial class OnlineBookingForm2 : FormEx
    {
        /// <summary>
        /// Set by DoTransaction to the same object as OnlineBookingController, so the controller
        /// passed in must implement this interface or the cast there throws.
        /// </summary>
        IOnlinebookingProvider bookingProvider;
        OnlineBookingController2 OnlineBookingController;
        /// <summary>
        /// Delays the post after DoTransaction; it is switched off on its first tick, so each
        /// DoTransaction posts once.
        /// </summary>
        System.Windows.Forms.Timer timer;

        public string Error { get; private set; }
        public OnlineBookingForm2()
        {


            InitializeComponent();

            nxWebBrowser.ScriptErrorsSuppressed = true;
            // Fields set by DoTransaction are read in these handlers, so no page should load
            // before DoTransaction has run.
            nxWebBrowser.DocumentCompleted += nxWebBrowser_DocumentCompleted;
            nxWebBrowser.Navigating += nxWebBrowser_Navigating;
          

            timer = new System.Windows.Forms.Timer();
            timer.Tick += timer_Tick;

        }

        /// <summary>
        /// Later ticks find the timer disabled and return, so the cookie and post happen once,
        /// about 1000 ms after the connecting page is displayed.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            Timer tm = sender as Timer;
            if (tm.Enabled != true)
                return;

            tm.Enabled = false;

            // The cookie is set for the target address before navigating, so the post below
            // carries the provider's authentication.
            System.Net.Cookie cookie = bookingProvider.AuthCookie();
            App.Communication.SetBrowserCookie(bookingProvider.TargetUri.AbsoluteUri, cookie);


            string content = bookingProvider.RequestPostData();
            nxWebBrowser.NavigateTo(bookingProvider.TargetUri, content, OnlineBookingController.ContentType);
        }


        /// <summary>
        /// The title shows the address being loaded; DocumentCompleted later appends "  Loaded" to
        /// it.
        /// </summary>
        private void nxWebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            this.Text = e.Url.ToString();
            progressBar.Visible = true;
        }

        private void nxWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WelraRix.App.Components.NxWebBrowser_Legacy wb = sender as WelraRix.App.Components.NxWebBrowser_Legacy;
            if (wb != null)
            {
                var searchResult = wb.Document.GetElementById("ibis-result");
                if (searchResult != null)
                {
                    // The result page's payload replaces the booking held on the controller.
                    OnlineBookingController.AgentBookingDTO = searchResult.InnerText._Deserialise<AgentBookingDTO>();
                }

                var closeDetector = wb.Document.GetElementById("ibis-close");
                if (closeDetector != null)
                {
                    // The handler is attached on every page that has the element, and clicking it
                    // closes the form with OK.
                    closeDetector.Click += closebutton_Click;
                }
                var productCode = wb.Document.GetElementById("ibis-product");
                if (productCode != null && productCode.InnerText._HasValue())
                {
                    AgentBookingDTO bookDTO = productCode.InnerText._Deserialise<AgentBookingDTO>();
                    // CheckProductExists may open linking dialogs; if the supplier or product
                    // stays unlinked, the browser returns to the previous page.
                    if (!CheckProductExists(bookDTO))
                    {
                        nxWebBrowser.GoBack();
                    }
                }
                var searchResult2 = wb.Document.GetElementById("ibis-result");
                if (searchResult2 != null && searchResult2.InnerText._HasValue())
                {
                    AgentBookingDTO bookDTO = searchResult2.InnerText._Deserialise<AgentBookingDTO>();
                    if (!CheckProductExists(bookDTO))
                    {
                        nxWebBrowser.GoBack();
                    }
                }

                // Matches the browser's own failure page text and replaces it with the summary
                // page in error style.
                if (wb.DocumentText.Contains("cannot display the webpage") || wb.DocumentText.Contains("cannot display the page"))
                {
                    ShowRequestData(e.Url.ToString(), "Error loading page", true);
                }

            }
            this.Text = this.Text + "  Loaded";
            layoutProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        }

        private void closebutton_Click(object sender, HtmlElementEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        private void supplierLink_Click(object sender, HtmlElementEventArgs e)
        {
            using (LinkSupplierForm form = new LinkSupplierForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Order matters: the fields must be set before ShowRequestData, which reads
        /// RequestSummaryHtml, and the timer is started last.
        /// </summary>
        public void DoTransaction(OnlineBookingController2 onlinebooking)
        {
            OnlineBookingController = onlinebooking;
            bookingProvider = (IOnlinebookingProvider)onlinebooking;

            ShowRequestData(bookingProvider.TargetUri.ToString(), "Trying to connect to operator", false);
            timer.Interval = 1000;
            timer.Enabled = true;


        }

        #region view related
        /// <summary>
        /// Fills the {RequestURL}, {message}, {padding} and {style} placeholders. Errors show the
        /// message as given with red headings and no padding. Otherwise a fixed connecting heading
        /// and 40 line breaks are shown.
        /// </summary>
        private void ShowRequestData(string url, string message, bool isError)
        {
            string data = OnlineBookingController.RequestSummaryHtml.Replace("{RequestURL}", url);
            if (isError)
            {
                data = data.Replace("{message}", message);
                data = data.Replace("{padding}", "");
                data = data.Replace("{style}",
                    "body { font-size: .85em; font-family: Verdana, Helvetica, Sans-Serif; color: #696969; } h1,h2,h3 { color: red; }");
            }
            else
            {
                data = data.Replace("{message}", "<h3>Connecting to operator.Please wait.... &nbsp;&nbsp;&nbsp; <span id='loading' style='font-weight: bolder; font-size:larger'> </span></h3>");
                data = data.Replace("{padding}", "<br />".Repeat(40));
                data = data.Replace("{style}",
                "body { font-size: .85em; font-family: Verdana, Helvetica, Sans-Serif; color: #696969; }"
                    );
            }
            nxWebBrowser.DisplayHtml(data);
        }

        #endregion view
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (LinkSupplierForm form = new LinkSupplierForm())
            {
                form.ShowDialog();
            }
            using (LinkProductForm form = new LinkProductForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Returns false with a message when Company is null. It returns true when a cached contact
        /// has the built system code, and otherwise returns whether the user linked one in
        /// LinkSupplierForm.
        /// </summary>
        private bool CheckSupplierExists(AgentBookingDTO dto)
        {
            if (dto.Company == null)
            {
                NxDialogExtra.Critical(this, "No company information was supplied about the operator", "Missing Data");
                return false;
            }

            string systemCode = Contact.GenerateIbisSystemCode(dto.SystemCode, dto.Company.ID);
            if (App.Cache.DB.Contact.Any(p => p.IbisSystemCode == systemCode))
                return true;
            using (LinkSupplierForm form = new LinkSupplierForm())
            {
                form.ShowAsDialogue(dto, systemCode);
                return form.IsLinked;
            }
        }

        /// <summary>
        /// The supplier is checked first. A product matches by the online code built from
        /// IbisServerCode and the product ID. Otherwise LinkProductForm is shown for the supplier,
        /// and First requires the cache to hold a contact with that system code.
        /// </summary>
        private bool CheckProductExists(AgentBookingDTO dto)
        {
            if (!CheckSupplierExists(dto))
                return false;
            string OnlineExCode = Product.GenerateOnlineExCode(dto.IbisServerCode, dto.Product.ID);

            if (App.Cache.DB.Product.Any(p => p.OnlineCode == OnlineExCode))
                return true;
            string systemCode = Contact.GenerateIbisSystemCode(dto.SystemCode, dto.Company.ID);
            Contact supplier = App.Cache.DB.Contact.Where(p => p.IbisSystemCode == systemCode).First();
            using (LinkProductForm form = new LinkProductForm())
            {
                form.ShowAsDialogue(supplier, dto, OnlineExCode);
                return form.IsLinked;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            nxWebBrowser.GoBack();
            return;
        }
    }
}
