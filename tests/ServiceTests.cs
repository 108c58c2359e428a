using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using Xunit;

namespace PolicyStatus.Tests
{
    /// <summary>
    /// Starts the core policy system's stand-in and PolicyStatus.exe under mono, as the README
    /// does, and stops both when the tests are done.
    /// </summary>
    public class RunningService : IDisposable
    {
        private readonly Process core;
        private readonly Process service;

        public RunningService()
        {
            // Four levels up from the test output directory; the relative paths below assume this
            // is the repository root.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            core = Start(Path.Combine(root, "stubs/bin/Debug/net48/PolicyCore.exe"), "http://localhost:8081/ \"" + Path.Combine(root, "tests/proposals.json") + "\"");
            try
            {
                service = Start(Path.Combine(root, "src/bin/Debug/net48/PolicyStatus.exe"), "");
            }
            catch
            {
                core.Kill();
                throw;
            }
        }

        private static Process Start(string exe, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args);
            info.UseShellExecute = false;
            // Standard input is redirected so that Dispose can send the Enter that Program.Main
            // waits for.
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process process = Process.Start(info);
            // Each program prints its address once it listens.
            Assert.NotNull(process.StandardOutput.ReadLine());
            return process;
        }

        public void Dispose()
        {
            service.StandardInput.WriteLine();
            if (!service.WaitForExit(10000))
            {
                service.Kill();
            }
            core.Kill();
        }
    }

    public class ServiceTests : IClassFixture<RunningService>
    {
        private static HttpWebResponse Post(string json)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://localhost:8080/ESB_PolicyStatus");
            request.Method = "POST";
            request.ContentType = "application/json";
            using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(json);
            }
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                return (HttpWebResponse)ex.Response;
            }
        }

        private static string Reply(string proposalNo)
        {
            using (HttpWebResponse response = Post("{\"PremiumType\":\"Annual\",\"PolicyProposalNo\":\"" + proposalNo + "\"}"))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // The body is a JSON string whose content is itself JSON, so it is unwrapped to
                // that inner text before comparing.
                return new JavaScriptSerializer().Deserialize<string>(reader.ReadToEnd());
            }
        }

        [Fact]
        public void RepliesWithTheProposalsStatus()
        {
            // The number PR 7&8 checks that a space and an ampersand come back unchanged.
            Assert.Equal("{\"ProposalNo\":\"PR 7&8\",\"PolicyNo\":\"POL-78\",\"Status\":\"Inforce\",\"LastRenewalDate\":null,\"DueDate\":\"05/06/2027\",\"Remarks\":null}", Reply("PR 7&8"));
            Assert.Equal("{\"ProposalNo\":\"PR9\",\"PolicyNo\":null,\"Status\":null,\"LastRenewalDate\":null,\"DueDate\":\"09/10/2027\",\"Remarks\":null}", Reply("PR9"));
        }

        [Theory]
        [InlineData("{\"PremiumType\":\"Annual\"}")]
        [InlineData("{\"PremiumType\":\"Annual\",\"PolicyProposalNo\":\"PR404\"}")]
        [InlineData("{\"PremiumType\":\"Annual\",\"PolicyProposalNo\":\"PR10\"}")]
        public void FailureGivesFault(string json)
        {
            using (HttpWebResponse response = Post(json))
            {
                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            }
        }
    }
}
