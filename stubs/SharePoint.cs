// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client and its WorkflowServices),
// SharePoint Online and its sign-in: the site is one XML file named by the environment variable
// SHAREPOINT_SITE, every call answers from it, and ExecuteQuery writes it back.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Security;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public class ClientContext : IDisposable
    {
        private readonly string path = Environment.GetEnvironmentVariable("SHAREPOINT_SITE");
        private readonly XDocument site;

        public ClientContext(string webFullUrl)
        {
            this.site = XDocument.Load(this.path);
            // Reads the whole site file and throws at once when no Web has this URL, whereas the
            // real ClientContext constructor contacts no server, so a bad URL only fails at
            // ExecuteQuery.
            this.Web = new Web(Site.Find(this.site.Descendants("Web"), w => (string)w.Attribute("Url"), webFullUrl, "Web '{0}' does not exist."));
        }

        public ICredentials Credentials { get; set; }

        public Web Web { get; }

        /// <summary>
        /// Does nothing, because every property here reads the XML directly; the real Load only
        /// queues retrievals that ExecuteQuery then fetches.
        /// </summary>
        public void Load<T>(T clientObject, params Expression<Func<T, object>>[] retrievals)
        {
        }

        public void ExecuteQuery()
        {
            // Writes the whole document back to the file, where the real ExecuteQuery sends the
            // queued requests to the server.
            this.site.Save(this.path);
        }

        public void Dispose()
        {
        }
    }

    // The sign-in stand-in: it checks nothing.
    public class SharePointOnlineCredentials : NetworkCredential
    {
        public SharePointOnlineCredentials(string username, SecureString password) : base(username, password)
        {
        }
    }

    internal static class Site
    {
        internal static XElement Find(IEnumerable<XElement> elements, Func<XElement, string> key, object value, string error)
        {
            // Matching ignores case and takes the first hit, and a miss throws right away rather
            // than at ExecuteQuery as in the real client object model.
            return elements.FirstOrDefault(e => string.Equals(key(e), Convert.ToString(value), StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidOperationException(string.Format(error, value));
        }
    }

    public class Web
    {
        internal readonly XElement Element;

        internal Web(XElement element)
        {
            this.Element = element;
        }

        public string Title => (string)this.Element.Attribute("Title");

        public string Url => (string)this.Element.Attribute("Url");

        public string WebTemplate => (string)this.Element.Attribute("WebTemplate");

        public WebCollection Webs => new WebCollection(this.Element.Elements("Web").Select(e => new Web(e)).ToList());

        public ListCollection Lists => new ListCollection(this);

        public File GetFileByServerRelativeUrl(string serverRelativeUrl)
        {
            return new File(Site.Find(this.Element.Elements("List").Elements("Item"), i => i.Parent.Attribute("Url").Value + "/" + i.Attribute("File").Value, serverRelativeUrl, "File '{0}' not found."));
        }
    }

    public class WebCollection : ReadOnlyCollection<Web>
    {
        internal WebCollection(IList<Web> webs) : base(webs)
        {
        }
    }

    public class ListCollection
    {
        private readonly Web web;

        internal ListCollection(Web web)
        {
            this.web = web;
        }

        public List GetByTitle(string title)
        {
            return new List(Site.Find(this.web.Element.Elements("List"), l => (string)l.Attribute("Title"), title, "List '{0}' does not exist at site with URL '" + this.web.Url + "'."));
        }
    }

    public class List
    {
        private readonly XElement element;

        internal List(XElement element)
        {
            this.element = element;
        }

        public Guid Id => (Guid)this.element.Attribute("Id");

        public Folder RootFolder => new Folder { ServerRelativeUrl = (string)this.element.Attribute("Url") };
    }

    public class Folder
    {
        public string ServerRelativeUrl { get; internal set; }
    }

    public class File
    {
        internal File(XElement item)
        {
            this.ListItemAllFields = new ListItem { Id = (int)item.Attribute("Id") };
        }

        public ListItem ListItemAllFields { get; }
    }

    public class ListItem
    {
        public int Id { get; internal set; }
    }
}

namespace Microsoft.SharePoint.Client.WorkflowServices
{
    public class WorkflowServicesManager
    {
        private readonly Web web;

        public WorkflowServicesManager(ClientContext context, Web web)
        {
            this.web = web;
        }

        public WorkflowInstanceService GetWorkflowInstanceService() => new WorkflowInstanceService(this.web);

        public WorkflowSubscriptionService GetWorkflowSubscriptionService() => new WorkflowSubscriptionService(this.web);
    }

    public class WorkflowInstanceService
    {
        private readonly Web web;

        internal WorkflowInstanceService(Web web)
        {
            this.web = web;
        }

        public WorkflowInstanceCollection EnumerateInstancesForListItem(Guid listId, int itemId)
        {
            return new WorkflowInstanceCollection(this.web.Element.Elements("Instance")
                .Where(i => (Guid)i.Attribute("ListId") == listId && (int)i.Attribute("ItemId") == itemId)
                .Select(i => new WorkflowInstance(i)).ToList());
        }

        public WorkflowInstance GetInstance(Guid instanceId)
        {
            return new WorkflowInstance(Site.Find(this.web.Element.Elements("Instance"), i => (string)i.Attribute("Id"), instanceId, "Workflow instance '{0}' does not exist."));
        }

        public void PublishCustomEvent(WorkflowInstance instance, string eventName, string payload)
        {
            // Records the event as an Event child of the instance element instead of delivering it
            // to a running workflow.
            instance.Element.Add(new XElement("Event", new XAttribute("Name", eventName), new XAttribute("Payload", payload)));
        }
    }

    public class WorkflowSubscriptionService
    {
        private readonly Web web;

        internal WorkflowSubscriptionService(Web web)
        {
            this.web = web;
        }

        public WorkflowSubscription GetSubscription(Guid subscriptionId)
        {
            return new WorkflowSubscription { Name = (string)Site.Find(this.web.Element.Elements("Subscription"), s => (string)s.Attribute("Id"), subscriptionId, "Workflow subscription '{0}' does not exist.").Attribute("Name") };
        }
    }

    public class WorkflowInstanceCollection : ReadOnlyCollection<WorkflowInstance>
    {
        internal WorkflowInstanceCollection(IList<WorkflowInstance> instances) : base(instances)
        {
        }
    }

    public class WorkflowInstance
    {
        internal readonly XElement Element;

        internal WorkflowInstance(XElement element)
        {
            this.Element = element;
        }

        public Guid WorkflowSubscriptionId => (Guid)this.Element.Attribute("SubscriptionId");

        public string UserStatus
        {
            get { return (string)this.Element.Attribute("UserStatus"); }
            set { this.Element.SetAttributeValue("UserStatus", value); }
        }
    }

    public class WorkflowSubscription
    {
        public string Name { get; internal set; }
    }
}
