/*
 * Runs the LOBProtocol console program end to end against a site file and checks which workflow
 * instance receives an event. The test writes the Site XML to a temporary file and passes its path
 * to the child process through SHAREPOINT_SITE. It then pipes fixed input lines into the program,
 * reloads the file, and requires exactly one Event: on instance 1, named ProtocolNumberIssued,
 * with payload PN-42. The program's console output serves only as the assertion message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace EvvaLor.Workflow.FullDemo.Tests
{
    public class LOBProtocolTests
    {
        // Instance 1 waits on a.docx under ContractApprovalWorkflow; 2 waits under another subscription,
        // 3 has another status, 4 waits on another file.
        internal const string Site = @"<Web Url='http://localhost/sites/contracts' Title='Contracts' WebTemplate='STS'>
  <Web Url='http://localhost/sites/contracts/app' Title='EvvaLor.Workflow.FullDemo' WebTemplate='APP'>
    <List Id='00000000-0000-0000-0000-0000000000aa' Title='Contracts' Url='/sites/contracts/app/Contracts'>
      <Item Id='1' File='a.docx' />
      <Item Id='2' File='b.docx' />
    </List>
    <Subscription Id='00000000-0000-0000-0000-0000000000c1' Name='ContractApprovalWorkflow - WorkflowStart' />
    <Subscription Id='00000000-0000-0000-0000-0000000000c2' Name='ContractReviewWorkflow - WorkflowStart' />
    <Instance Id='00000000-0000-0000-0000-000000000001' SubscriptionId='00000000-0000-0000-0000-0000000000c1' ListId='00000000-0000-0000-0000-0000000000aa' ItemId='1' UserStatus='Waiting for Protocol Number' />
    <Instance Id='00000000-0000-0000-0000-000000000002' SubscriptionId='00000000-0000-0000-0000-0000000000c2' ListId='00000000-0000-0000-0000-0000000000aa' ItemId='1' UserStatus='Waiting for Protocol Number' />
    <Instance Id='00000000-0000-0000-0000-000000000003' SubscriptionId='00000000-0000-0000-0000-0000000000c1' ListId='00000000-0000-0000-0000-0000000000aa' ItemId='1' UserStatus='Approved' />
    <Instance Id='00000000-0000-0000-0000-000000000004' SubscriptionId='00000000-0000-0000-0000-0000000000c1' ListId='00000000-0000-0000-0000-0000000000aa' ItemId='2' UserStatus='Waiting for Protocol Number' />
  </Web>
</Web>";

        /// <summary>
        /// Each call writes a fresh temporary copy, so one test's writes never reach another test's
        /// site.
        /// </summary>
        internal static string WriteSite()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, Site);
            return path;
        }

        [Fact]
        public void PublishesTheProtocolNumberToTheWaitingContractApprovalInstanceOnly()
        {
            string site = WriteSite();
            // script -qec runs mono under a pseudo-terminal and sends its typescript to /dev/null,
            // so the program sees a terminal while its output still arrives through the redirected
            // stream.
            ProcessStartInfo start = new ProcessStartInfo("script", "-qec \"mono EvvaLor.Workflow.FullDemo.LOBProtocol.exe\" /dev/null")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            start.EnvironmentVariables["SHAREPOINT_SITE"] = site;
            string output;
            using (Process program = Process.Start(start))
            {
                program.StandardInput.Write("\nsecret\na.docx\nPN-42\n\n");
                // Closing the stream ends the input, so any further read by the program gets end
                // of stream instead of waiting.
                program.StandardInput.Close();
                // Reading all output before WaitForExit keeps a full output pipe from blocking the
                // child process.
                output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
            }

            var events = XDocument.Load(site).Descendants("Event")
                .Select(e => e.Parent.Attribute("Id").Value + " " + e.Attribute("Name").Value + " " + e.Attribute("Payload").Value);
            Assert.True(events.SequenceEqual(new[] { "00000000-0000-0000-0000-000000000001 ProtocolNumberIssued PN-42" }), output);
        }
    }
}
