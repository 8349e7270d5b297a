/*
 * Reads credentials, a file name and a protocol number from the console, then connects to a
 * SharePoint Online app web found by title under the configured site. In that web it locates the
 * file in the "Contracts" library, lists the workflow instances on its list item, and publishes a
 * "ProtocolNumberIssued" custom event carrying the protocol number. Only instances waiting for a
 * protocol number that belong to the contract approval workflow subscription receive the event.
 * The credentials typed in Main are kept in static fields so that getAppWebUrl can reuse them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.WorkflowServices;

namespace EvvaLor.Workflow.FullDemo.LOBProtocol
{
    class Program
    {
        /// <summary>
        /// getAppWebUrl reads these fields, so Main must fill them before calling it.
        /// </summary>
        private static string username;
        private static SecureString password;

        static void Main(string[] args)
        {
            var currentcolor = Console.ForegroundColor;
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Enter your user name (ENTER for default value: admin@tenant.example):");
            Console.ForegroundColor = currentcolor;
            username = Console.ReadLine();
            if (string.IsNullOrEmpty(username))
                username = "admin@tenant.example";

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Enter your password:");
            Console.ForegroundColor = currentcolor;
            password = GetPasswordFromConsoleInput();

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Enter target file name:");
            Console.ForegroundColor = currentcolor;
            string fileName = Console.ReadLine();

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Enter the protocol number:");
            Console.ForegroundColor = currentcolor;
            string protocolNumber = Console.ReadLine();

            // getAppWebUrl opens its own context on the configured site and is evaluated here,
            // after the credentials are set.
            using (ClientContext ctx = new ClientContext(getAppWebUrl("EvvaLor.Workflow.FullDemo")))
            {
                ctx.Credentials = new SharePointOnlineCredentials(username, password);
                List library = ctx.Web.Lists.GetByTitle("Contracts");
                // Id is needed later to enumerate workflow instances, and RootFolder supplies the
                // library path; for example, root "/sites/x/Contracts" and file "a.docx" give
                // "/sites/x/Contracts/a.docx".
                ctx.Load(library, lib => lib.Id, lib => lib.RootFolder);
                ctx.ExecuteQuery();

                string fileServerRelativeUrl = string.Format("{0}/{1}", library.RootFolder.ServerRelativeUrl, fileName);
                File file = ctx.Web.GetFileByServerRelativeUrl(fileServerRelativeUrl);
                ListItem fileItem = file.ListItemAllFields;
                ctx.Load(fileItem);
                ctx.ExecuteQuery();

                WorkflowServicesManager manager = new WorkflowServicesManager(ctx, ctx.Web);
                WorkflowInstanceService instanceService = manager.GetWorkflowInstanceService();
                WorkflowSubscriptionService subscriptionService = manager.GetWorkflowSubscriptionService();
                // Both services are loaded and executed before they are used to query instances
                // and subscriptions.
                ctx.Load(instanceService);
                ctx.Load(subscriptionService);
                ctx.ExecuteQuery();

                WorkflowInstanceCollection instCollection = instanceService.EnumerateInstancesForListItem(library.Id, fileItem.Id);
                ctx.Load(instCollection);
                ctx.ExecuteQuery();
                foreach (var instance in instCollection)
                {
                    // Both the user status and the subscription name must match. Each matching
                    // instance gets its own event, and every candidate costs a round trip to load
                    // its subscription.
                    if (instance.UserStatus == "Waiting for Protocol Number")
                    {
                        var subscription = subscriptionService.GetSubscription(instance.WorkflowSubscriptionId);
                        ctx.Load(subscription);
                        ctx.ExecuteQuery();
                        if (subscription.Name == "ContractApprovalWorkflow - WorkflowStart")
                        {
                            // The event is only queued here and is sent by the following
                            // ExecuteQuery, with the protocol number as its payload.
                            instanceService.PublishCustomEvent(instance, "ProtocolNumberIssued", protocolNumber);
                            ctx.ExecuteQuery();
                        }
                    }
                }

                // Keeps the window open until Enter is pressed, before the context is disposed.
                Console.ReadLine();
            }
        }

        /// <summary>
        /// Reads keys with intercept on, so nothing is echoed, and collects every key's character
        /// until Enter, which is not included.
        /// </summary>
        static SecureString GetPasswordFromConsoleInput()
        {
            ConsoleKeyInfo keyInfo;
            SecureString secureString = new SecureString();

            do
            {
                keyInfo = Console.ReadKey(true);

                if (keyInfo.Key != ConsoleKey.Enter)
                {
                    // Append the character to the password.
                    secureString.AppendChar(keyInfo.KeyChar);
                }
                // Exit if Enter key is pressed.
            } while (keyInfo.Key != ConsoleKey.Enter);
            return secureString;
        }

        /// <summary>
        /// Searches only the direct subwebs of TargetSiteUrl for one with the APP template and the
        /// given title. If several match, the last one wins. If none matches, it returns null.
        /// </summary>
        private static string getAppWebUrl(string appName)
        {
            string appWebUrl = null;
            using (ClientContext ctx = new ClientContext(ConfigurationManager.AppSettings["TargetSiteUrl"]))
            {
                ctx.Credentials = new SharePointOnlineCredentials(username, password);
                var subSites = ctx.Web.Webs;
                ctx.Load(subSites);
                ctx.ExecuteQuery();
                foreach (var subSite in subSites)
                {
                    if (subSite.WebTemplate == "APP" && subSite.Title == appName)
                    {
                        appWebUrl = subSite.Url;
                    }
                }
                return appWebUrl;
            }

        }
    }
}
