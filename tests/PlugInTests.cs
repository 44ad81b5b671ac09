/*
 * Drives the real PlugIn against an XCallyServer on loopback and checks what it hands a
 * RecordingQueueController. Each Run writes UseSSL into the registry, finds a free port, starts
 * the server with the key "secret" and users.json, builds a device row and constructs the plug-in.
 * Syncing happens after construction, so most assertions poll through WaitFor. A Run disposes the
 * plug-in before the server, and the static constructor points the mono registry at a fresh
 * temporary folder for the whole class.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Gurock.SmartInspect;
using Microsoft.Win32;
using PlugInInterface.Definitions;
using PlugInInterface.Enums;
using XCAllyPlugin;
using XCally;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The plug-in as the host joins it, against the XCally stand-in on loopback; one class, so
    /// the tests that share the registry run one after another
    /// </summary>
    public class PlugInTests
    {
        /// <summary>
        /// Registry key whose values the plug-in reads. Tests write to it and delete it.
        /// </summary>
        private const String Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally";
        /// <summary>
        /// Used both as the row's ID column and as the Identifier the registered entry must carry.
        /// </summary>
        private const String Token = "0f8fad5b-d9cb-469f-a165-70867728950e";

        static PlugInTests()
        {
            // A static constructor runs before any test in the class. Under mono this variable
            // moves registry storage, so the tests write to a new folder under the temporary path
            // and not to the machine's registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "xcally-tests-" + Guid.NewGuid()));
        }

        /// <summary>
        /// One plug-in created by a recording host against a fresh stand-in server
        /// </summary>
        private sealed class Run : IDisposable
        {
            /// <summary>
            /// Records every call the plug-in makes, for the assertions.
            /// </summary>
            public readonly RecordingQueueController Host = new RecordingQueueController();
            public readonly PlugIn PlugIn;
            private readonly XCallyServer Server;

            /// <summary>
            /// The defaults make a row the plug-in accepts, so a test changes one argument to see a
            /// rejection. Answer is what Register returns.
            /// </summary>
            public Run(String Name = "XCally-Test", String Vendor = "Other", String Type = "Status", String Identifier = Token, String ApiKey = "secret", RESULT Answer = RESULT.OK)
            {
                // Written before the plug-in is created, so its first read already finds UseSSL
                // set to 0.
                Registry.SetValue(Key, "UseSSL", 0, RegistryValueKind.DWord);
                // Binding to port 0 lets the system pick a free port. Stopping the listener frees
                // that port for XCallyServer.
                TcpListener Probe = new TcpListener(IPAddress.Loopback, 0);
                Probe.Start();
                int Port = ((IPEndPoint)Probe.LocalEndpoint).Port;
                Probe.Stop();
                Server = new XCallyServer(Port, "secret", "users.json");
                // Must be set before the constructor below, because registration happens during
                // construction.
                Host.RegisterResult = Answer;
                DataTable Table = new DataTable();
                foreach (String Column in new[] { DeviceInfoFields.Name, DeviceInfoFields.Vendor, DeviceInfoFields.Type, DeviceInfoFields.Host, DeviceInfoFields.Token, DeviceInfoFields.ID })
                    Table.Columns.Add(Column, typeof(String));
                foreach (String Column in new[] { DeviceInfoFields.Option1, DeviceInfoFields.Option2, DeviceInfoFields.Option3 })
                    Table.Columns.Add(Column, typeof(bool));
                PlugIn = new PlugIn(Host, new Session("Test"), Table.Rows.Add(Name, Vendor, Type, $"127.0.0.1:{Port}", Identifier, ApiKey, true, false, true));
            }

            /// <summary>
            /// null when nothing registered. SingleOrDefault throws if the plug-in registered more
            /// than once.
            /// </summary>
            public PlugInEntry Entry => Host.Entries.SingleOrDefault();

            /// <summary>
            /// Gives "State StateText" as the host recorded it, or null before any state was set.
            /// </summary>
            public String State(String Email) => Host.States.TryGetValue(Email, out String State) ? State : null;

            public void Dispose()
            {
                // Dispose sets the entry's Type to Undefined. Skipping entries that are missing or
                // already Undefined keeps a test that disposed itself from disposing twice.
                if (Entry != null && Entry.Type != PlugInType.Undefined)
                    PlugIn.Dispose(Entry);
                Server.Dispose();
            }
        }

        /// <summary>
        /// Checks the condition first, so a condition that is already true returns at once.
        /// Otherwise it polls every 50 ms and fails with "timed out" once Seconds have passed.
        /// </summary>
        private static void WaitFor(Func<bool> Condition, int Seconds = 15)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            while (!Condition())
            {
                Assert.True(Watch.Elapsed.TotalSeconds < Seconds, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A lower-case name and the "Pbx" type are accepted too. Both rows register with the row's
        /// name as Source and a Status type.
        /// </summary>
        [Theory]
        [InlineData("XCally-Test", "Status")]
        [InlineData("xcally", "Pbx")]
        public void MatchingRowRegistersAndSyncs(String Name, String Type)
        {
            using (Run Run = new Run(Name, Type: Type))
            {
                PlugInEntry Entry = Run.Entry;
                Assert.Equal(new Guid(Token), Entry.Identifier);
                Assert.Equal((Name, "XCally-Status", PlugInType.Status), (Entry.Source, Entry.SourceType, Entry.Type));
                Assert.Same(Run.PlugIn, Entry.Status);
                Assert.Equal((true, false, true), (Entry.SyncAway, Entry.SyncDoNotDisturb, Entry.SyncStatusText));
                Assert.Equal("secret", ((ObjectData)Entry.Service).APIKey);
                // After an OK registration the only call to the host is the removal of this error
                // number.
                Assert.Equal(new[] { "RemoveError ERR:00219" }, Run.Host.Calls);
                // Reachable turns True only after sync has reached the server; Initialized and
                // Exception are checked after that.
                WaitFor(() => Entry.Reachable == TriState.True);
                Assert.True(Entry.Initialized);
                Assert.Null(Entry.Exception);
            }
        }

        /// <summary>
        /// Each row differs from an accepted one in a single field: name, vendor, type, or an ID
        /// that is not a GUID. None of them registers or calls the host.
        /// </summary>
        [Theory]
        [InlineData("Hue", "Other", "Status", Token)]
        [InlineData("XCally", "Microsoft", "Status", Token)]
        [InlineData("XCally", "Other", "Light", Token)]
        [InlineData("XCally", "Other", "Status", "not-a-guid")]
        public void OtherRowsRegisterNothing(String Name, String Vendor, String Type, String Identifier)
        {
            using (Run Run = new Run(Name, Vendor, Type, Identifier))
            {
                Assert.Empty(Run.Host.Entries);
                Assert.Empty(Run.Host.Calls);
            }
        }

        [Fact]
        public void NotLicensedAddsErrorAndNeverSyncs()
        {
            using (Run Run = new Run(Answer: RESULT.NotLicensed))
            {
                // A refused licence adds the error, with the source type as the extra text, and no
                // sync task is ever started.
                Assert.Equal(new[] { "AddError ERR:00219 XCally-Status" }, Run.Host.Calls);
                Assert.Null(((ObjectData)Run.Entry.Service).SyncTask);
            }
        }

        [Fact]
        public void XCallyStatesBecomePhoneSystemStates()
        {
            using (Run Run = new Run())
            {
                WaitFor(() => Run.Entry.Reachable == TriState.True);
                // Each user the server loads from users.json maps to a state and a text. An away
                // user keeps the reason in brackets.
                Assert.Equal("UserStateExternalSpeaking Speaking in XCally", Run.State("tom@example.com"));
                Assert.Equal("UserStateExternalOffline Logged off in XCally", Run.State("olga@example.com"));
                Assert.Equal("UserStateExternalOffline Logged off in XCally", Run.State("uma@example.com"));
                Assert.Equal("UserStateExternalAway Away in XCally (Lunch)", Run.State("paul@example.com"));
                Assert.Equal("UserStateExternalAvailable Logged on in XCally", Run.State("anna@example.com"));
                // Six users get a state, one more than asserted above, and the user's ID is stored
                // as the "<address> ID" property.
                Assert.Equal(6, Run.Host.States.Count);
                Assert.Equal(5, Run.Host.Properties["anna@example.com ID"]);
            }
        }

        [Fact]
        public void PhoneCallsPauseAgentsAndRestoreThem()
        {
            using (Run Run = new Run())
            {
                WaitFor(() => Run.Entry.Reachable == TriState.True);
                // Paused with the speaking type before the start, with no saved type: unpaused
                WaitFor(() => Run.State("sam@example.com") == "UserStateExternalAvailable Logged on in XCally");
                // GetUserProperty on the recording host answers only for the default entry, so
                // these phone states reach the plug-in only when it asks with that entry.
                Run.Host.PhoneStates["paul@example.com"] = UserStateEx.UserStateSpeakingExternal;
                Run.Host.PhoneStates["anna@example.com"] = UserStateEx.UserStateSpeakingInternal;
                // Both external and internal calls show up as the same external speaking state.
                WaitFor(() => Run.State("paul@example.com") == "UserStateSpeakingExternal Speaking in Swyx" && Run.State("anna@example.com") == "UserStateSpeakingExternal Speaking in Swyx");
                Run.Host.PhoneStates["paul@example.com"] = UserStateEx.UserStateLoggedOn;
                Run.Host.PhoneStates["anna@example.com"] = UserStateEx.UserStateLoggedOn;
                // After the call each agent returns to the earlier state: the away one with its
                // reason, the available one as logged on.
                WaitFor(() => Run.State("paul@example.com") == "UserStateExternalAway Away in XCally (Lunch)" && Run.State("anna@example.com") == "UserStateExternalAvailable Logged on in XCally");
            }
        }

        [Fact]
        public void RegistrySettingsAreReadEachPassAndWrittenBack()
        {
            // Deleted first, so the plug-in finds no settings and writes its defaults, which the
            // next assertions read.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\valdaNo", false);
            using (Run Run = new Run())
            {
                WaitFor(() => Run.Entry.Reachable == TriState.True);
                Assert.Equal("Away in XCally", Registry.GetValue(Key, "XCallyAwayState", null));
                Assert.Equal(1, Registry.GetValue(Key, "LogoutUnavailabeAgents", null));
                // The colour is kept under a separate key, named by replacing the last part of
                // Key.
                Assert.Equal("008ea5", Registry.GetValue(Key.Replace("XCally", @"Philips Hue\Colors"), "XCallyColor", null));
                try
                {
                    // Written again on each try, so that a write-back of the old value between
                    // the plug-in's read and write can't keep it out
                    WaitFor(() =>
                    {
                        Registry.SetValue(Key, "XCallyLoggedOnState", "Ready");
                        Registry.SetValue(Key.Replace("XCally", @"Philips Hue\Colors"), "XCallyColor", "112233");
                        // Both a changed state text and a changed colour must appear, which shows
                        // the settings are read again on a later pass.
                        return Run.State("anna@example.com") == "UserStateExternalAvailable Ready" && Run.Entry.HueColor == "112233";
                    });
                }
                finally
                {
                    // Deleted again, so later tests start without these values.
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\valdaNo", false);
                }
            }
        }

        [Fact]
        public void FailedPassIsRetriedAfterTenSeconds()
        {
            TextWriter Console = System.Console.Out;
            StringWriter Output = new StringWriter();
            // Captures console output to check how the API key is logged. Synchronized guards the
            // writer against the plug-in writing from another thread.
            System.Console.SetOut(TextWriter.Synchronized(Output));
            try
            {
                using (Run Run = new Run(ApiKey: "wrong"))
                {
                    WaitFor(() => Run.Entry.Exception != null);
                    // With the wrong key the first pass fails: Exception is set, Reachable is
                    // Intermediate and the entry is not initialized.
                    Assert.Equal(TriState.Intermediate, Run.Entry.Reachable);
                    Assert.False(Run.Entry.Initialized);
                    ((ObjectData)Run.Entry.Service).APIKey = "secret";
                    Stopwatch Watch = Stopwatch.StartNew();
                    WaitFor(() => Run.Entry.Reachable == TriState.True, 30);
                    // Correcting the key lets a later pass succeed. The 8 s bound leaves some
                    // slack below the ten-second wait.
                    Assert.True(Watch.Elapsed.TotalSeconds >= 8, "retried before 10 s");
                    Assert.Null(Run.Entry.Exception);
                }
            }
            finally
            {
                // Restored before the output assertions, so a failure there doesn't leave the
                // console redirected.
                System.Console.SetOut(Console);
            }
            // The key appears in the logged text only as "***".
            Assert.Contains("apikey=***", Output.ToString());
            Assert.DoesNotContain("apikey=wrong", Output.ToString());
        }

        [Fact]
        public void HostCallsAnswerAsTheCodeSays()
        {
            // The "Hue" name registers nothing, yet the PlugIn object still answers direct calls.
            // SetUserState and SyncCheck return NotImplemented, and the group calls return OK even
            // with a null entry.
            using (Run Run = new Run("Hue"))
            {
                PlugIn PlugIn = Run.PlugIn;
                Assert.Equal(RESULT.NotImplemented, PlugIn.SetUserState("anna", UserStateEx.UserStateAway, PostProcessingCause.None));
                Assert.Equal(RESULT.NotImplemented, PlugIn.SyncCheck("Group", null));
                Assert.Equal(new[] { RESULT.OK, RESULT.OK, RESULT.OK, RESULT.OK, RESULT.OK }, new[] { PlugIn.LogOnUserToGroup("Group", "anna", null), PlugIn.LogOffUserFromGroup("Group", "anna", null), PlugIn.CreateGroup("Group", GroupType.Normal, null), PlugIn.DeleteGroup("Group", GroupType.Normal, null), PlugIn.SortGroupMembers("Group", null) });
            }
        }

        [Fact]
        public void DisposeUnregistersAndEndsSync()
        {
            using (Run Run = new Run())
            {
                PlugInEntry Entry = Run.Entry;
                WaitFor(() => Entry.Reachable == TriState.True);
                Run.PlugIn.Dispose(Entry);
                // Disposing reports UnRegister with the identifier, sets Type to Undefined and
                // lets the sync task end within 5 s.
                Assert.Contains("UnRegister " + Token, Run.Host.Calls);
                Assert.Equal(PlugInType.Undefined, Entry.Type);
                WaitFor(() => ((ObjectData)Entry.Service).SyncTask.IsCompleted, 5);
            }
        }
    }
}
