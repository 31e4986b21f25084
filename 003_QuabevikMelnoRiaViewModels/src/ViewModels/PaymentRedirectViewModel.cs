/*
 * Builds what a web view shows to send the user to a payment page. Setting RedirectUrl, HttpMethod
 * or PaymentFields rebuilds WebViewSourceHtml, so it tracks the latest values whatever order they
 * are set in. GET loads the URL directly. Any other method with at least one field gets an HTML
 * page whose script auto-submits a form of hidden inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PaymentRedirectViewModel : BaseViewModel
    {
        /// <summary>
        /// Slots: {0} form action, {1} HTTP method, {2} the concatenated hidden inputs.
        /// </summary>
        private const string HtmlFormFormatter = "<html><body><form id=\"myForm\" action=\"{0}\" method=\"{1}\">{2}<input type=\"submit\" style=\"display:none\" value=\"Submit\"></form></body><script type=\"text/javascript\">document.getElementById(\"myForm\").submit();</script></html>";
        private const string HtmlInputFieldFormatter = "<input type=\"hidden\" name=\"{0}\" value=\"{1}\">";
        private const string HttpMethodGet = "GET";

        private PaymentStatus _paymentStatus;
        private string _redirectUrl;
        private WebViewSource _webViewSourceHtml;
        private string _actionType;
        private string _httpMethod;
        /// <summary>
        /// Starts empty rather than null, so a rebuild triggered by RedirectUrl or HttpMethod can
        /// read Count before fields are supplied.
        /// </summary>
        private Dictionary<string, string> _paymentFields = new Dictionary<string, string>();

        public PaymentRedirectViewModel() : base(false, false)
        {
        }

        public PaymentStatus PaymentStatus
        {
            get { return _paymentStatus;}
            set { SetObservableProperty(ref _paymentStatus, value); }
        }

        public string ActionType
        {
            get { return _actionType; }
            set { SetObservableProperty(ref _actionType, value); }
        }

        public string HttpMethod {
            get { return _httpMethod; }
            // Each of the three inputs passes the same rebuild as its callback.
            set { SetObservableProperty(ref _httpMethod, value, () => SetWebViewSourceHtml()); }
        }

        public string RedirectUrl
        {
            get { return _redirectUrl; }
            set { SetObservableProperty(ref _redirectUrl, value, () => SetWebViewSourceHtml()); }
        }

        public Dictionary<string, string> PaymentFields {
            get { return _paymentFields; }
            set { SetObservableProperty(ref _paymentFields, value, () => SetWebViewSourceHtml()); }
        }

        public WebViewSource WebViewSourceHtml
        {
            get { return _webViewSourceHtml; }
            private set { SetObservableProperty(ref _webViewSourceHtml, value); }
        }

        private void SetWebViewSourceHtml()
        {
            try
            {
                // The comparison is case-sensitive, so "get" takes the form path instead.
                if (HttpMethod == HttpMethodGet)
                {
                    WebViewSourceHtml = new UrlWebViewSource() { Url = RedirectUrl };
                }
                else if (PaymentFields.Count > 0)
                {
                    // Non-GET with no fields leaves the previous source unchanged. Fields {a:1,
                    // b:2} become two hidden inputs joined into one string.
                    var htmlFormFields = PaymentFields.Select(field => string.Format(HtmlInputFieldFormatter, WebUtility.HtmlEncode(field.Key), WebUtility.HtmlEncode(field.Value))).Aggregate((field1, field2) => field1 + field2);
                    // The field markup is inserted as is, since its keys and values were already
                    // encoded.
                    var paymentTypeForm = string.Format(HtmlFormFormatter, WebUtility.HtmlEncode(RedirectUrl), WebUtility.HtmlEncode(HttpMethod), htmlFormFields);
                    WebViewSourceHtml = new HtmlWebViewSource() {Html = paymentTypeForm};
                }
            }
            catch (Exception ex)
            {
                // The error is reported rather than rethrown, so a property setter never fails and
                // the earlier source remains.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
