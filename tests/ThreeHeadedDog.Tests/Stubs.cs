/*
 * Starts and stops the helper processes the UI tests depend on, and talks to the gateway over
 * HTTP. StartGateway runs GatewayServer.exe under mono with the port, REST credentials, version
 * and a download link as arguments, and returns once the process prints its first line; the handle
 * it returns kills the process on Dispose. GatewayGet logs in with basic auth and then makes one
 * GET in the same cookie session. WithoutDirectory kills the slapd process named in its pid file
 * and runs the start script afterwards, even when the action throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace ThreeHeadedDog.Tests
{
    // The stand-ins in stubs/, as the README starts them
    static class Stubs
    {
        /// <summary>
        /// Both the gateway process and GatewayGet use these credentials, so the two must stay in
        /// step.
        /// </summary>
        public const string RestUser = "admin";
        public const string RestPassword = "webgateway";

        // Starts the gateway and update server stand-in on Ui.GatewayPort, serving the given
        // version; disposing it stops it
        public static IDisposable StartGateway(string version)
        {
            var gateway = Process.Start(new ProcessStartInfo("mono", string.Join(" ", "GatewayServer.exe", Ui.GatewayPort, RestUser, RestPassword, version, "http://downloads.example/thd.zip"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            // Blocks until the process prints its first line, so callers do not connect before it
            // has started.
            gateway.StandardOutput.ReadLine();
            return new Stop(() =>
            {
                gateway.Kill();
                // Waiting for exit frees the port, which every gateway reuses because GatewayPort
                // is fixed for the run.
                gateway.WaitForExit();
            });
        }

        /// <summary>
        /// Wraps an action as IDisposable so a using block can stop the process.
        /// </summary>
        class Stop : IDisposable
        {
            readonly Action stop;

            public Stop(Action stop)
            {
                this.stop = stop;
            }

            public void Dispose()
            {
                stop();
            }
        }

        // What the gateway stand-in answers a logged-in GET
        public static string GatewayGet(string path)
        {
            // With the proxy off, the request goes straight to the gateway and not through any
            // configured proxy.
            var handler = new HttpClientHandler { UseProxy = false, CookieContainer = new CookieContainer() };
            using (var client = new HttpClient(handler) { BaseAddress = new Uri("http://127.0.0.1:" + Ui.GatewayPort) })
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(RestUser + ":" + RestPassword)));
                // Login must succeed first; its cookie is stored in the handler's container and
                // authenticates the GET that follows.
                client.PostAsync("/Konfigurator/REST/login", new StringContent("")).Result.EnsureSuccessStatusCode();
                // The body is returned whatever status the GET answers with.
                return client.GetAsync(path).Result.Content.ReadAsStringAsync().Result;
            }
        }

        // Stops the directory server, runs the action, then starts the directory afresh
        public static void WithoutDirectory(Action action)
        {
            var pid = int.Parse(File.ReadAllText("/tmp/thd-ldap/slapd.pid").Trim());
            var slapd = Process.GetProcessById(pid);
            slapd.Kill();
            slapd.WaitForExit();
            try
            {
                action();
            }
            finally
            {
                // The start script is found by walking five folders up from the test output folder
                // to stubs/ldap.
                string start = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ldap/start"));
                Process.Start(start).WaitForExit();
            }
        }
    }
}
