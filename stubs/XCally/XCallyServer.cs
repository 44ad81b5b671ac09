// Stand-in for the XCally contact-centre server, which can't be had here. It serves on loopback
// only the REST calls the plug-in makes, over the users of a JSON data file held in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace XCally
{
    /// <summary>
    /// XCally server stand-in on http://127.0.0.1:Port/
    /// </summary>
    public class XCallyServer : IDisposable
    {
        private readonly HttpListener Listener = new HttpListener();
        private readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();
        private readonly String ApiKey;
        private readonly List<Dictionary<String, Object>> Users;

        /// <summary>
        /// Loads the users and starts serving
        /// </summary>
        /// <param name="Port">Loopback port</param>
        /// <param name="ApiKey">API key every request must carry</param>
        /// <param name="DataFile">JSON array of users</param>
        public XCallyServer(int Port, String ApiKey, String DataFile)
        {
            this.ApiKey = ApiKey;
            Users = Serializer.Deserialize<List<Dictionary<String, Object>>>(File.ReadAllText(DataFile));
            Listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            Listener.Start();
            Task.Run(() => Serve());
        }

        private async Task Serve()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext Context;
                try
                {
                    Context = await Listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(Context);
            }
        }

        /// <summary>
        /// Rows of the given fields, at most Limit of them, with the count of all
        /// </summary>
        private static Object Rows(IEnumerable<Dictionary<String, Object>> Entries, int Limit, params String[] Fields)
        {
            List<Dictionary<String, Object>> Rows = Entries.Select(Entry => Fields.ToDictionary(Field => Field, Field => Entry[Field])).ToList();
            return new Dictionary<String, Object> { ["count"] = Rows.Count, ["rows"] = Rows.Take(Limit) };
        }

        private void Answer(HttpListenerContext Context)
        {
            HttpListenerRequest Request = Context.Request;
            String Path = Request.Url.AbsolutePath.TrimEnd('/');
            String[] Parts = Path.Split('/');
            int Limit = int.TryParse(Request.QueryString["limit"], out int Value) ? Value : int.MaxValue;
            int Status = 200;
            Object Result = null;
            lock (Users)
            {
                Dictionary<String, Object> User = Parts.Length == 5 && Path.StartsWith("/api/users/") ? Users.FirstOrDefault(Entry => Entry["id"].ToString() == Parts[3]) : null;
                if (Request.QueryString["apikey"] != ApiKey)
                    Status = 401;
                else if (Request.HttpMethod == "GET" && Path == "/api/users")
                    Result = Rows(Users, Limit, "id", "name", "defaultuser", "role", "email", "pauseType");
                else if (Request.HttpMethod == "GET" && Path == "/api/rpc/agents")
                    // An agent's name is the default user name its user is known by.
                    Result = Rows(Users.Where(Entry => "agent".Equals(Entry["role"])).Select(Entry => new Dictionary<String, Object>(Entry) { ["name"] = Entry["defaultuser"] }), Limit, "id", "name", "email", "online", "voiceStatus", "voicePause", "busy");
                else if (Request.HttpMethod == "POST" && User != null && Parts[4] == "pause")
                {
                    using (StreamReader Reader = new StreamReader(Request.InputStream))
                        User["pauseType"] = Serializer.Deserialize<Dictionary<String, Object>>(Reader.ReadToEnd())["type"];
                    User["voicePause"] = true;
                    Result = User;
                }
                else if (Request.HttpMethod == "POST" && User != null && Parts[4] == "unpause")
                {
                    User["pauseType"] = String.Empty;
                    User["voicePause"] = false;
                    Result = User;
                }
                else
                    Status = 404;
            }
            Console.WriteLine($"{Request.HttpMethod} {Path} {Status}");
            byte[] Body = Encoding.UTF8.GetBytes(Result == null ? "{}" : Serializer.Serialize(Result));
            Context.Response.StatusCode = Status;
            Context.Response.ContentType = "application/json";
            Context.Response.OutputStream.Write(Body, 0, Body.Length);
            Context.Response.Close();
        }

        /// <summary>
        /// Stops serving
        /// </summary>
        public void Dispose()
        {
            Listener.Close();
        }
    }
}
