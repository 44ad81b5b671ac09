/*
 * Bridges agent states between a remote contact-center server, reached over HTTP, and the queue
 * controller that hosts this plug-in. The constructor checks the configuration row, registers a
 * status plug-in entry with the controller and starts Sync on a background task, storing that task
 * and its cancellation token in the entry's service object. Sync loops until cancelled. Each pass
 * reads settings from the registry, fetches the user list and the realtime agent list, and pushes
 * each agent's state into the controller. It then pauses or unpauses agents on the server to match
 * the controller's speaking state. Dispose unregisters the entry and cancels the token; the other
 * interface members return fixed results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using fastJSON;
using Gurock.SmartInspect;
using Microsoft.Win32;
using SharedExtensions;
using PlugInInterface;
using PlugInInterface.Definitions;
using PlugInInterface.Enums;
using PlugInInterface.QueueControllerInterop;
using PlugInInterface.StatusInterop;
using PlugInInterface.PBXInterop;

namespace XCAllyPlugin
{
    /// <summary>
    /// Acts as status source, plug-in and PBX at once. The group operations below report OK without
    /// acting, and SetUserState and SyncCheck report NotImplemented.
    /// </summary>
    public class PlugIn : IStatus, IPlugIn, IPBX
    {

        /// <summary>
        /// Trace session used by the constructor, Sync and Dispose.
        /// </summary>
        private readonly Session Tracing;
        /// <summary>
        /// Queue controller that receives registration, errors and per-user states and properties,
        /// and is queried for each user's current state.
        /// </summary>
        private readonly IQueueController Instance;
        /// <summary>
        /// Configuration row; the columns Name, Vendor, Type, Host, Token, ID and Option1 to
        /// Option3 are read from it.
        /// </summary>
        private readonly DataRow Configuration;

        /// <summary>
        /// Registration and sync start happen inside the try, so any failure is logged and leaves
        /// an object that has no running sync.
        /// </summary>
        public PlugIn(IQueueController instance, Session session, DataRow configuration)
        {
            Instance = instance;
            Tracing = session;
            Configuration = configuration;
            // Paired with LeaveThread in the finally block, so the leave is traced on early
            // returns and exceptions too.
            Tracing.EnterThread(Level.Message, "PlugIn::Constructor");
            try
            {
                Tracing.LogObject(Level.Message, "PlugIn::Constructor:System OS information", Environment.OSVersion);
                Tracing.LogString(Level.Message, "PlugIn::Constructor:System OS version", Environment.OSVersion.VersionString);
                Tracing.LogArray(Level.Verbose, "PlugIn::Constructor:Application domain assemblies", AppDomain.CurrentDomain.GetAssemblies());
                Tracing.LogString(Level.Message, "PlugIn::Constructor:Plug-In location", Assembly.GetExecutingAssembly().Location);
                Tracing.LogString(Level.Message, "PlugIn::Constructor:Plug-In version", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                Tracing.LogString(Level.Message, "PlugIn::Constructor:Plug-In file version", FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);
                Tracing.LogObject(Level.Verbose, "PlugIn::Constructor:Instance", Instance);
                Tracing.LogObject(Level.Verbose, "PlugIn::Constructor:Tracing", Tracing);
                Tracing.LogObject(Level.Verbose, "PlugIn::Constructor:Configuration", Configuration);
                // A row is handled only if its Name starts with the expected prefix, its Vendor is
                // "Other" and its Type is Status or Pbx. Any other row is logged and skipped: no
                // entry is registered and no sync runs.
                if (!(((String)Configuration["Name"]).StartsWith("XCally", StringComparison.OrdinalIgnoreCase) && (String)Configuration["Vendor"] == "Other") || !((String)Configuration["Type"]).IsOneOf("Status", "Pbx"))
                {
                    Tracing.LogMessage("PlugIn::Constructor:Plug-In configuration doesn't match plug-in, ignoring...");
                    return;
                }
                Tracing.LogObject(Level.Message, "PlugIn::Constructor:Configuration found (State)", Configuration);
                // Token must parse as a GUID and Option1 to Option3 must hold booleans; otherwise
                // the Guid constructor or the cast throws before registering. Reachable starts as
                // Intermediate and only a fully successful Sync pass sets it to True. The API key
                // travels inside the ObjectData service object.
                PlugInEntry PlugIn = new PlugInEntry
                {
                    Host = (String)Configuration["Host"],
                    Identifier = new Guid((String)Configuration["Token"]),
                    Source = (String)Configuration["Name"],
                    SourceType = "XCally-Status",
                    Color = System.Drawing.Color.CadetBlue,
                    HueColor = "008ea5",
                    Status = this,
                    Type = PlugInType.Status,
                    Persistent = false,
                    LicenseRequired = false,
                    SyncAway = (bool)Configuration["Option1"],
                    SyncDoNotDisturb = (bool)Configuration["Option2"],
                    SyncStatusText = (bool)Configuration["Option3"],
                    IgnoreAwayForRouting = true,
                    Service = new ObjectData { APIKey = (String)Configuration["ID"] },
                    Reachable = TriState.Intermediate,
                };
                Tracing.LogObject(Level.Message, "PlugIn::Constructor:Registering plug-in entry", PlugIn);
                // A NotLicensed result raises error ERR:00219 and returns before the sync task is
                // started. Any other result removes that error, then the token is taken from the
                // service's source before Task.Run, so Dispose can stop the loop by cancelling
                // that source.
                if (Instance.Register(PlugIn) == RESULT.NotLicensed)
                {
                    Instance.AddError("ERR:00219", null, 0, PlugIn.SourceType);
                    return;
                }
                else
                {
                    Instance.RemoveError("ERR:00219");
                }
                ((ObjectData)PlugIn.Service).SyncTaskCancellationToken = ((ObjectData)PlugIn.Service).SyncTaskCancellationTokenSource.Token;
                ((ObjectData)PlugIn.Service).SyncTask = Task.Run(() => Sync(PlugIn, ((ObjectData)PlugIn.Service).SyncTaskCancellationToken));
            }
            catch (Exception Exception)
            {
                // Exceptions are swallowed after logging, so the host still gets a constructed
                // object.
                Tracing.LogException("PlugIn::Constructor", Exception);
            }
            finally
            {
                Tracing.LeaveThread(Level.Message, "PlugIn::Constructor");
            }
        }


        /// <summary>
        /// Masks everything after the first "apikey=", matched without regard to case, before a URL
        /// is logged. For example "h/api/users?limit=10000&amp;apikey=abc" becomes
        /// "h/api/users?limit=10000&amp;apikey=***". Any parameters after the key are cut off too,
        /// and a URL without the marker is returned unchanged.
        /// </summary>
        private static String HideApiKey(String Url)
        {
            int Index = Url.IndexOf("apikey=", StringComparison.OrdinalIgnoreCase);
            return Index < 0 ? Url : Url.Substring(0, Index + "apikey=".Length) + "***";
        }


        /// <summary>
        /// Runs passes about one second apart until Token is cancelled; cancellation is checked
        /// only at the top of each pass. Each pass has four stages. A failure in any stage marks
        /// the entry Intermediate, stores the exception, sleeps ten seconds and restarts at the
        /// registry read, so later stages never run on data from a failed fetch. Only a pass in
        /// which all four stages succeed sets Reachable to True and Initialized.
        /// </summary>
        public async Task Sync(PlugInEntry PlugIn, CancellationToken Token)
        {
            Tracing.EnterThread(Level.Message, $"{PlugIn.ToTraceIdentifier()}Sync");
            // One client is reused for every request across passes and is disposed only when the
            // loop stops on cancellation.
            HttpClient HttpClient = new HttpClient();
            Tracing.LogObject(Level.Message, $"{PlugIn.ToTraceIdentifier()}Sync:Plug-in up and running...", PlugIn);
            while (true)
            {
                if (Token.IsCancellationRequested)
                {
                    Tracing.LogObject(Level.Message, $"{PlugIn.ToTraceIdentifier()}Sync:Stopping processing...", PlugIn);
                    HttpClient.Dispose();
                    break;
                }
                // Read configuration from registry
                PlugIn.HueColor = (String)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\Philips Hue\Colors", "XCallyColor", PlugIn.HueColor) ?? PlugIn.HueColor);
                // Each setting is read with a default and written straight back. Missing values
                // are therefore created with their defaults, and because they are re-read every
                // pass, edits apply without a restart.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\Philips Hue\Colors", "XCallyColor", PlugIn.HueColor, RegistryValueKind.String);
                // A value of 1 selects https for every URL below; any other value selects http.
                int UseSSL = (int)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "UseSSL", 1) ?? 1);
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "UseSSL", UseSSL, RegistryValueKind.DWord);
                // This text serves two purposes: it is the status text for agents paused while
                // speaking in the host, and it is the pause type sent to the server for them.
                String SwyxSpeakingState = (String)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "SwyxSpeakingState", "Speaking in Swyx") ?? "Speaking in Swyx");
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "SwyxSpeakingState", SwyxSpeakingState, RegistryValueKind.String);
                String XCallyAwayState = (String)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallyAwayState", "Away in XCally") ?? "Away in XCally");
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallyAwayState", XCallyAwayState, RegistryValueKind.String);
                String XCallySpeakingState = (String)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallySpeakingState", "Speaking in XCally") ?? "Speaking in XCally");
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallySpeakingState", XCallySpeakingState, RegistryValueKind.String);
                String XCallyLoggedOnState = (String)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallyLoggedOnState", "Logged on in XCally") ?? "Logged on in XCally");
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallyLoggedOnState", XCallyLoggedOnState, RegistryValueKind.String);
                String XCallyLoggedOffState = (String)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallyLoggedOffState", "Logged off in XCally") ?? "Logged off in XCally");
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "XCallyLoggedOffState", XCallyLoggedOffState, RegistryValueKind.String);
                int LogoutUnavailabeAgents = (int)(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "LogoutUnavailabeAgents", 1) ?? 1);
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\valdaNo\Call Queue Controller for SwyxWare\Devices\XCally", "LogoutUnavailabeAgents", LogoutUnavailabeAgents, RegistryValueKind.DWord);
                try
                {
                    // Get all agents from XCally
                    String Url = $@"{(UseSSL == 1 ? "https://" : "http://")}{PlugIn.Host}/api/users?limit=10000&apikey={((ObjectData)PlugIn.Service).APIKey}";
                    // Only the masked URL is logged; the request itself uses the real key.
                    Tracing.LogMessage($"{PlugIn.ToTraceIdentifier()}Sync:Getting users list via {HideApiKey(Url)}");
                    // A non-success HTTP status makes GetStringAsync throw, which leads to the
                    // ten-second retry.
                    String Agents = await HttpClient.GetStringAsync(Url);
                    // The response must hold a "rows" array; each row is copied into a sorted
                    // dictionary so fields can be looked up by name.
                    foreach (dynamic Entry in JSON.ToDynamic(Agents).rows)
                    {
                        SortedDictionary<String, Object> Agent = new SortedDictionary<String, Object>(Entry);
                        Tracing.LogDictionary(Level.Verbose, $"{PlugIn.ToTraceIdentifier()}Sync:User:{Agent["defaultuser"]}", Agent);
                        // Only rows with role "agent" and a non-empty email are kept, keyed by
                        // defaultuser. Entries are added or replaced here but never removed.
                        if (!Agent["role"].Equals("agent")) continue;
                        if (String.IsNullOrEmpty((String)Agent["email"])) continue;
                        ((ObjectData)PlugIn.Service).UserNameToAgent[(String)Agent["defaultuser"]] = Agent;
                    }
                }
                catch (Exception Exception)
                {
                    Tracing.LogException($"{PlugIn.ToTraceIdentifier()}Sync:Error getting users, waiting for 10 seconds...", Exception);
                    PlugIn.Reachable = TriState.Intermediate;
                    PlugIn.Exception = Exception;
                    Thread.Sleep(10000);
                    continue;
                }
                try
                {
                    // Get realtime status of agents
                    String Url = $@"{(UseSSL == 1 ? "https://" : "http://")}{PlugIn.Host}/api/rpc/agents?limit=10000&apikey={((ObjectData)PlugIn.Service).APIKey}";
                    Tracing.LogMessage($"{PlugIn.ToTraceIdentifier()}Sync:Getting realtime agent list via {HideApiKey(Url)}");
                    String Agents = await HttpClient.GetStringAsync(Url);
                    foreach (dynamic Entry in JSON.ToDynamic(Agents).rows)
                    {
                        SortedDictionary<String, Object> Agent = new SortedDictionary<String, Object>(Entry);
                        Tracing.LogDictionary(Level.Verbose, $"{PlugIn.ToTraceIdentifier()}Sync:Realtime agent:{Agent["name"]}", Agent);
                        // Joins realtime rows to the user map by name, which is why the user stage
                        // has to succeed first in each pass.
                        if (!((ObjectData)PlugIn.Service).UserNameToAgent.ContainsKey((String)Agent["name"])) continue;
                        // Rows without an email are skipped. Kept rows replace the realtime entry,
                        // and TryAdd records a last-seen time only for a name seen for the first
                        // time.
                        if (String.IsNullOrEmpty((String)Agent["email"])) continue;
                        ((ObjectData)PlugIn.Service).UserNameToRealtimeAgent[(String)Agent["name"]] = Agent;
                        ((ObjectData)PlugIn.Service).UserNameLastSeen.TryAdd((String)Agent["name"], DateTime.Now);
                    }
                }
                catch (Exception Exception)
                {
                    Tracing.LogException($"{PlugIn.ToTraceIdentifier()}Sync:Error getting realtime agents, waiting for 10 seconds...", Exception);
                    PlugIn.Reachable = TriState.Intermediate;
                    PlugIn.Exception = Exception;
                    Thread.Sleep(10000);
                    continue;
                }
                try
                {
                    // Set state in SwyxWare to corresponding state in XCally
                    Tracing.LogMessage($"{PlugIn.ToTraceIdentifier()}Sync:Setting status in SwyxWare");
                    // Walks the whole realtime map, which can still hold agents kept from earlier
                    // passes.
                    foreach (KeyValuePair<String, SortedDictionary<String, Object>> Entry in ((ObjectData)PlugIn.Service).UserNameToRealtimeAgent)
                    {
                        SortedDictionary<String, Object> RealtimeAgent = Entry.Value;
                        // This lookup finds the name because realtime entries are only added for
                        // names already in the user map.
                        SortedDictionary<String, Object> Agent = ((ObjectData)PlugIn.Service).UserNameToAgent[(String)RealtimeAgent["name"]];
                        Tracing.LogVerbose($"{PlugIn.ToTraceIdentifier()}Sync:User status for Swyx user:{RealtimeAgent["email"]} Busy:{RealtimeAgent["busy"]} Online:{RealtimeAgent["online"]} Voice status:{RealtimeAgent["voiceStatus"]} Pause type:{Agent["pauseType"]}");
                        // Use email as identifier, and overwrite ID to match XCally's ID
                        Instance.SetUserProperty((String)RealtimeAgent["email"], "ID", RealtimeAgent["id"], PlugIn);
                        // Clears the pause type for agents not in a voice pause. Later
                        // comparisons, including the server stage that reads this same dictionary,
                        // then see an empty type for unpaused agents.
                        Agent["pauseType"] = (bool)RealtimeAgent["voicePause"] ? (String)Agent["pauseType"] : String.Empty;
                        // The first matching branch wins: talking, then offline or unavailable,
                        // then a pause of the speaking type, then any other pause, then available.
                        // With away text "Away" and pause type "Lunch", a paused online agent gets
                        // "Away (Lunch)".
                        if ((String)RealtimeAgent["voiceStatus"] == "talking")
                            Instance.SetUserState((String)RealtimeAgent["email"], UserStateEx.UserStateExternalSpeaking, XCallySpeakingState, PlugIn); // If talking
                        else if (!(bool)RealtimeAgent["online"] || (String)RealtimeAgent["voiceStatus"] == "unavailable")
                            Instance.SetUserState((String)RealtimeAgent["email"], UserStateEx.UserStateExternalOffline, XCallyLoggedOffState, PlugIn); // If logged off
                        else if ((bool)RealtimeAgent["voicePause"] && (String)Agent["pauseType"] == SwyxSpeakingState)
                            Instance.SetUserState((String)RealtimeAgent["email"], UserStateEx.UserStateSpeakingExternal, SwyxSpeakingState, PlugIn);
                        else if ((bool)RealtimeAgent["voicePause"])
                            Instance.SetUserState((String)RealtimeAgent["email"], UserStateEx.UserStateExternalAway, XCallyAwayState + " (" + (String)Agent["pauseType"] + ")", PlugIn); // If paused
                        else if ((bool)RealtimeAgent["online"] && (String)RealtimeAgent["voiceStatus"] != "unavailable")
                            Instance.SetUserState((String)RealtimeAgent["email"], UserStateEx.UserStateExternalAvailable, XCallyLoggedOnState, PlugIn);
                        // The last-seen time is refreshed only for agents that are online and not
                        // unavailable.
                        if ((bool)RealtimeAgent["online"] && (String)RealtimeAgent["voiceStatus"] != "unavailable") ((ObjectData)PlugIn.Service).UserNameLastSeen[(String)RealtimeAgent["name"]] = DateTime.Now;
                    }
                }
                catch (Exception Exception)
                {
                    Tracing.LogException($"{PlugIn.ToTraceIdentifier()}Sync:Error setting status in SwyxWare, waiting for 10 seconds...", Exception);
                    PlugIn.Reachable = TriState.Intermediate;
                    PlugIn.Exception = Exception;
                    Thread.Sleep(10000);
                    continue;
                }
                try
                {
                    // Set state in XCally to corresponding state in SwyxWare
                    Tracing.LogMessage($"{PlugIn.ToTraceIdentifier()}Sync:Setting status in XCally");
                    foreach (KeyValuePair<String, SortedDictionary<String, Object>> Entry in ((ObjectData)PlugIn.Service).UserNameToRealtimeAgent)
                    {
                        SortedDictionary<String, Object> RealtimeAgent = Entry.Value;
                        SortedDictionary<String, Object> Agent = ((ObjectData)PlugIn.Service).UserNameToAgent[(String)RealtimeAgent["name"]];
                        // Reads the state through PlugInEntry.Default rather than this entry, with
                        // Unavailable as the fallback for an unknown user.
                        UserStateEx State = (UserStateEx)Instance.GetUserProperty((String)RealtimeAgent["email"], "State", UserStateEx.UserStateUnavailable, PlugInEntry.Default);
                        Tracing.LogVerbose($"{PlugIn.ToTraceIdentifier()}Sync:User status for XCAlly user:{RealtimeAgent["email"]} State:{State}");
                        // While the host reports the user speaking, the agent's current pause type
                        // is saved (empty if not paused, given the clearing above) and the agent
                        // is paused with the speaking type. Once paused that way, the second
                        // condition fails on later passes, so the saved value is not overwritten.
                        if (State.IsOneOf(UserStateEx.UserStateSpeakingExternal, UserStateEx.UserStateSpeakingInternal) && (String)Agent["pauseType"] != SwyxSpeakingState)
                        {
                            ((ObjectData)PlugIn.Service).UserNameToPauseType[(String)RealtimeAgent["name"]] = (String)Agent["pauseType"];
                            // The pause request posts JSON {id, type}. EnsureSuccessStatusCode
                            // throws on a non-success status, which abandons the remaining agents
                            // for this pass.
                            String Url = $@"{(UseSSL == 1 ? "https://" : "http://")}{PlugIn.Host}/api/users/{RealtimeAgent["id"]}/pause?apikey={((ObjectData)PlugIn.Service).APIKey}";
                            Dictionary<String, String> Body = new Dictionary<String, String>();
                            Body["id"] = RealtimeAgent["id"].ToString();
                            Body["type"] = SwyxSpeakingState;
                            HttpContent Content = new StringContent(JSON.ToJSON(Body));
                            Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                            Tracing.LogSource(Level.Message, $"{PlugIn.ToTraceIdentifier()}Sync:Setting agent to pause via {HideApiKey(Url)}", JSON.ToJSON(Body), SourceId.JavaScript);
                            (await HttpClient.PostAsync(Url, Content)).EnsureSuccessStatusCode();
                        }
                        // After the phone call ends, a pause type saved as non-empty means the
                        // agent was already paused before the call, so that pause type is
                        // restored. For example, an agent paused with "Lunch" who takes a call is
                        // stored with "Lunch", paused with SwyxSpeakingState during the call, and
                        // paused with "Lunch" again afterwards. An agent who was not paused is
                        // stored with an empty value and is unpaused by the next branch, as is an
                        // agent with no saved value, e.g. one paused so before the plug-in started.
                        if (!State.IsOneOf(UserStateEx.UserStateSpeakingExternal, UserStateEx.UserStateSpeakingInternal) && (String)Agent["pauseType"] == SwyxSpeakingState && ((ObjectData)PlugIn.Service).UserNameToPauseType.GetOrAdd((String)RealtimeAgent["name"], String.Empty) != String.Empty)
                        {
                            // Re-pauses the agent with the pause type saved before the call.
                            String Url = $@"{(UseSSL == 1 ? "https://" : "http://")}{PlugIn.Host}/api/users/{RealtimeAgent["id"]}/pause?apikey={((ObjectData)PlugIn.Service).APIKey}";
                            Dictionary<String, String> Body = new Dictionary<String, String>();
                            Body["id"] = RealtimeAgent["id"].ToString();
                            Body["type"] = ((ObjectData)PlugIn.Service).UserNameToPauseType[(String)RealtimeAgent["name"]];
                            HttpContent Content = new StringContent(JSON.ToJSON(Body));
                            Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                            Tracing.LogSource(Level.Message, $"{PlugIn.ToTraceIdentifier()}Sync:Setting agent to pause via {HideApiKey(Url)}", JSON.ToJSON(Body), SourceId.JavaScript);
                            (await HttpClient.PostAsync(Url, Content)).EnsureSuccessStatusCode();
                        }
                        else if (!State.IsOneOf(UserStateEx.UserStateSpeakingExternal, UserStateEx.UserStateSpeakingInternal) && (String)Agent["pauseType"] == SwyxSpeakingState && ((ObjectData)PlugIn.Service).UserNameToPauseType[(String)RealtimeAgent["name"]] == String.Empty)
                        {

                            // The unpause request posts only the id. The GetOrAdd in the first
                            // condition has already inserted an empty value for an unknown name,
                            // so the indexer in the else-if test always finds the key.
                            String Url = $@"{(UseSSL == 1 ? "https://" : "http://")}{PlugIn.Host}/api/users/{RealtimeAgent["id"]}/unpause?apikey={((ObjectData)PlugIn.Service).APIKey}";
                            Dictionary<String, String> Body = new Dictionary<String, String>();
                            Body["id"] = RealtimeAgent["id"].ToString();
                            HttpContent Content = new StringContent(JSON.ToJSON(Body));
                            Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                            Tracing.LogSource(Level.Message, $"{PlugIn.ToTraceIdentifier()}Sync:Setting agent to unpause via {HideApiKey(Url)}", JSON.ToJSON(Body), SourceId.JavaScript);
                            (await HttpClient.PostAsync(Url, Content)).EnsureSuccessStatusCode();
                        }
                    }
                }
                catch (Exception Exception)
                {
                    Tracing.LogException($"{PlugIn.ToTraceIdentifier()}Sync:Error setting status in XCally, waiting for 10 seconds...", Exception);
                    PlugIn.Reachable = TriState.Intermediate;
                    PlugIn.Exception = Exception;
                    Thread.Sleep(10000);
                    continue;
                }
                // Reached only when all four stages succeeded; the stored exception is cleared and
                // the next pass follows after one second.
                PlugIn.Reachable = TriState.True;
                PlugIn.Initialized = true;
                PlugIn.Exception = null;
                Thread.Sleep(1000);
            }
        }


        /// <summary>
        /// Not supported here: states reach the controller from Sync instead.
        /// </summary>
        public RESULT SetUserState(String UserName, UserStateEx State, PostProcessingCause Cause, PlugInEntry PlugIn = null)
        {
            return RESULT.NotImplemented;
        }


        /// <summary>
        /// Group operations report success without acting, so the controller treats them as done.
        /// </summary>
        public RESULT LogOnUserToGroup(String GroupName, String UserName, PlugInEntry PlugIn)
        {
            return RESULT.OK;
        }


        public RESULT LogOffUserFromGroup(String GroupName, String UserName, PlugInEntry PlugIn)
        {
            return RESULT.OK;
        }


        public RESULT CreateGroup(String GroupName, GroupType Type, PlugInEntry PlugIn)
        {
            return RESULT.OK;
        }


        public RESULT DeleteGroup(String GroupName, GroupType Type, PlugInEntry PlugIn)
        {
            return RESULT.OK;
        }


        /// <summary>
        /// Group sync checks are reported as not implemented.
        /// </summary>
        public RESULT SyncCheck(String GroupName, PlugInEntry PlugIn)
        {
            return RESULT.NotImplemented;
        }


        public RESULT SortGroupMembers(String GroupName, PlugInEntry PlugIn)
        {
            return RESULT.OK;
        }


        /// <summary>
        /// After the token is cancelled, the loop stops at the top of its next pass and disposes
        /// its HTTP client. Setting Type to Undefined marks the entry as no longer in use.
        /// </summary>
        public void Dispose(PlugInEntry PlugIn)
        {
            Tracing.LogObject(Level.Message, "PlugIn::Constructor:Un-registering plug-in entry", PlugIn);
            Instance.UnRegister(PlugIn);
            ((ObjectData)PlugIn.Service).SyncTaskCancellationTokenSource.Cancel();
            PlugIn.Type = PlugInType.Undefined;
        }

    }
}
