// Stand-ins for two activities of the workflow's hosts: Workflow Manager's SetUserStatus, which sets the user status
// of the running instance (here the SharePoint stand-in's WorkflowInstance that the host hands in as an extension),
// and SharePoint's WriteToHistory, which writes to the console in place of the workflow history list.
using System;
using System.Activities;
using Microsoft.SharePoint.Client.WorkflowServices;

namespace Microsoft.Activities
{
    public sealed class SetUserStatus : CodeActivity
    {
        public InArgument<string> Description { get; set; }

        protected override void Execute(CodeActivityContext context)
        {
            context.GetExtension<WorkflowInstance>().UserStatus = context.GetValue(this.Description);
        }
    }
}

namespace Microsoft.SharePoint.WorkflowServices.Activities
{
    public sealed class WriteToHistory : CodeActivity
    {
        public InArgument<string> Message { get; set; }

        protected override void Execute(CodeActivityContext context)
        {
            Console.WriteLine(context.GetValue(this.Message));
        }
    }
}
