// Stand-in for Workflow Manager, the host that runs the app's workflows: it runs the SetWholeStatus activity on one
// workflow instance of the SharePoint stand-in's site. Arguments: web url, workflow instance id, status.
using System;
using System.Activities;
using System.Collections.Generic;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.WorkflowServices;

namespace EvvaLor.Workflow.FullDemo.WorkflowManager
{
    class Program
    {
        static void Main(string[] args)
        {
            using (ClientContext ctx = new ClientContext(args[0]))
            {
                WorkflowInstanceService instanceService = new WorkflowServicesManager(ctx, ctx.Web).GetWorkflowInstanceService();
                WorkflowInvoker invoker = new WorkflowInvoker(new SetWholeStatus());
                invoker.Extensions.Add(instanceService.GetInstance(new Guid(args[1])));
                invoker.Invoke(new Dictionary<string, object> { { "Status", args[2] } });
                ctx.ExecuteQuery();
            }
        }
    }
}
