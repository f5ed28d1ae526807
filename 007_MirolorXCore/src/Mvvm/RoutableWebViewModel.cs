/*
 * Backs a web page whose script talks to the app through commands. Route or Init sets Url for the
 * page to load. RequestDataCommand turns a JSON request into a web service call and publishes the
 * serialized answer through ResponseData, and ShareCommand hands JSON share fields to the share
 * service. Each command property builds a new Command on every read, so state such as the share
 * throttle lasts only as long as the caller keeps that instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Mirolor.XCore.Services;
using Mirolor.XCore.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mirolor.XCore.Mvvm
{
    /// <summary>
    /// A routed web (H5) page: the page loads Url, and its script calls back through the commands.
    /// RequestDataCommand takes {"url","method","withToken"} as JSON, calls the web API and hands the
    /// answer back in ResponseData; ShareCommand takes {"title","content","url","photoUrl"}.
    /// </summary>
    public class RoutableWebViewModel : RoutableBaseViewModel
    {
        string url;
        string responseData;
        bool canShare;

        public string Url
        {
            get { return url; }
            set
            {
                url = value;
                OnPropertyChanged("Url");
            }
        }

        public string ResponseData
        {
            get { return responseData; }
            set
            {
                responseData = value;
                OnPropertyChanged("ResponseData");
            }
        }

        public bool CanShare
        {
            get { return canShare; }
            set
            {
                canShare = value;
                OnPropertyChanged("CanShare");
            }
        }

        /// <summary>
        /// Routed with the url first; a C3 route also hands the raw parameter dictionary.
        /// </summary>
        public override void Route(params object[] @params)
        {
            // A parameter array passed on as the single element of another params call arrives
            // wrapped, so it is unwrapped before the url and query are read.
            if (@params.Length > 0 && @params[0] is object[])
            {
                @params = (object[])@params[0];
            }
            if (@params.Length > 0 && @params[0] != null)
            {
                Url = @params[0].ToString();
            }
            // Example: Route("page.html", new Dictionary<string, object> { ["title"] = "Help" })
            // sets Url to page.html and Title to Help. A missing or null title leaves Title as it
            // was.
            var query = @params.Length > 1 ? @params[1] as Dictionary<string, object> : null;
            if (query != null && query.ContainsKey("title") && query["title"] != null)
            {
                Title = query["title"].ToString();
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            Url = arg == null ? null : arg.ToString();
        }

        public ICommand LoadFinishedCommand
        {
            get { return new Command(o => IsFirstAppear = false); }
        }

        public ICommand FinishedCommand
        {
            get { return LoadFinishedCommand; }
        }

        public ICommand RequestDataCommand
        {
            get
            {
                return new Command(async o =>
                {
                    try
                    {
                        var request = JObject.Parse(o.ToString());
                        // A missing method defaults to GET and is matched case-insensitively, and
                        // a missing withToken means true. Bad JSON, a null parameter or an unknown
                        // method throws and ends in the catch as an error dialog.
                        var method = (Method)Enum.Parse(typeof(Method), (string)request["method"] ?? "GET", true);
                        var withToken = (bool?)request["withToken"] ?? true;
                        var result = await ObjectContainer.Resolve<IWebService>().RequestServiceAsync<object>((string)request["url"], method, withToken);
                        // Setting ResponseData raises its change notification even when the text
                        // equals the previous answer.
                        ResponseData = JsonConvert.SerializeObject(result);
                    }
                    catch (Exception ex)
                    {
                        DialogService.ShowError(ex.Message);
                    }
                });
            }
        }

        public ICommand ShareCommand
        {
            get
            {
                return new Command(o =>
                {
                    var share = JObject.Parse(o.ToString());
                    // A share with no url uses the page's own Url. The result callback is ignored,
                    // and parse errors here are not caught.
                    ObjectContainer.Resolve<IShareService>().Share((string)share["title"], (string)share["content"],
                        (string)share["url"] ?? Url, (string)share["photoUrl"], ok => { });
                }, 1000);
            }
        }
    }
}
