/*
 * Tests SetWholeStatus through the stub workflow host. One test runs it to set the user status of
 * a site instance, and the other probes which location lists CanExecuteExpression accepts for the
 * expression Status.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.WorkflowServices;
using Xunit;

namespace EvvaLor.Workflow.FullDemo.Tests
{
    public class SetWholeStatusTests
    {
        [Fact]
        public void SetsTheInstanceUserStatus()
        {
            // This must be set before the ClientContext is built, since its path field reads
            // SHAREPOINT_SITE when the context is constructed.
            Environment.SetEnvironmentVariable("SHAREPOINT_SITE", LOBProtocolTests.WriteSite());
            using (ClientContext ctx = new ClientContext("http://localhost/sites/contracts/app"))
            {
                // Instance 3 starts as Approved, so the assertion can only pass if the invoke
                // changed it.
                WorkflowInstance instance = new WorkflowServicesManager(ctx, ctx.Web).GetWorkflowInstanceService().GetInstance(new Guid("00000000-0000-0000-0000-000000000003"));
                WorkflowInvoker invoker = new WorkflowInvoker(new SetWholeStatus());
                invoker.Extensions.Add(instance);
                invoker.Invoke(new Dictionary<string, object> { { "Status", "Waiting for Protocol Number" } });
                Assert.Equal("Waiting for Protocol Number", instance.UserStatus);
            }
        }

        [Fact]
        public void CanExecuteExpressionOnlyForStatusReadFromALastStringNamedStatus()
        {
            SetWholeStatus activity = new SetWholeStatus();
            // Status comes last here and has type string; the later calls each vary one thing: the
            // name asked for, isReference, the type, or an empty list.
            LocationReference[] locations = { new LocationReference("Other", typeof(int)), new LocationReference("Status", typeof(string)) };
            int id;
            Assert.True(activity.CanExecuteExpression("Status", false, locations, out id));
            Assert.Equal(0, id);
            Assert.False(activity.CanExecuteExpression("Other", false, locations, out id));
            Assert.False(activity.CanExecuteExpression("Status", true, locations, out id));
            Assert.False(activity.CanExecuteExpression("Status", false, new[] { new LocationReference("Status", typeof(int)) }, out id));
            Assert.False(activity.CanExecuteExpression("Status", false, new LocationReference[0], out id));
        }
    }
}
