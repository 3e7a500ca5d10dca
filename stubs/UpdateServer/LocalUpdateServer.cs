// Stand-in for the driver maker's update web service, which cannot be had here. It answers, on
// 127.0.0.1, the requests that 002_G90Pro/src/Cmd/UpdateDriverServerer.cs and Cmd/UpdateServer.cs
// send, from the driver, news and region records in UpdateData.xml (read on every request).
//   POST /driver  body: the client's UpdateInfro.xml  -> ArrayOfDriverEntity of its DriverName, newest first
//   POST /news    body: "getNewTask,<DriverName>"    -> TaskEntity with the highest TaskID for that driver
//   GET/HEAD /ip  -> page with the caller's IP and region, in the layout GetCustomInfro cuts up
//   POST /custom  body: the client information (<Root>...) -> logged, answers "1"
// No match answers 404, which the client reads as "nothing new".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace UpdateServerStub
{
    public class LocalUpdateServer
    {
        static readonly XNamespace Ns = "http://schemas.datacontract.org/2004/07/CommonEntity";
        static readonly XNamespace I = "http://www.w3.org/2001/XMLSchema-instance";
        readonly string dataFile;
        HttpListener listener;

        public LocalUpdateServer(string dataFile)
        {
            this.dataFile = dataFile;
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string answer = Answer(ctx.Request.Url.AbsolutePath, body, ctx.Request.RemoteEndPoint.Address.ToString());
                    if (answer == null)
                        ctx.Response.StatusCode = 404;
                    else
                    {
                        byte[] bytes = new UTF8Encoding(false).GetBytes(answer);
                        ctx.Response.ContentType = "text/html; charset=utf-8";
                        ctx.Response.ContentLength64 = bytes.Length;
                        if (ctx.Request.HttpMethod != "HEAD")
                            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        string Answer(string path, string body, string clientIp)
        {
            XElement data = XDocument.Load(dataFile).Root;
            switch (path)
            {
                case "/driver":
                    string name = (string)XDocument.Parse(body).Descendants("DriverLocalInfro").First().Attribute("DriverName");
                    var drivers = data.Elements("Driver").Where(d => (string)d.Attribute("driver_name") == name)
                                      .OrderByDescending(d => new Version((string)d.Attribute("driver_version"))).ToList();
                    if (drivers.Count == 0) return null;
                    // Elements in the order a data-contract serializer writes them (alphabetical).
                    return new XElement(Ns + "ArrayOfDriverEntity", new XAttribute(XNamespace.Xmlns + "i", I),
                        drivers.Select(d => new XElement(Ns + "DriverEntity",
                            new[] { "creat_Time", "down_Url", "driver_Memo", "driver_id", "driver_name", "driver_version" }
                                .Select(f => new XElement(Ns + f, (string)d.Attribute(f)))))).ToString(SaveOptions.DisableFormatting);
                case "/news":
                    string driver = body.Substring(body.IndexOf(',') + 1);
                    XElement task = data.Elements("Task").Where(t => (string)t.Attribute("MactchDriver") == "全部" || (string)t.Attribute("MactchDriver") == driver)
                                        .OrderByDescending(t => (int)t.Attribute("TaskID")).FirstOrDefault();
                    if (task == null) return null;
                    // The client reads only text that starts with "<TaskEntity": no XML declaration.
                    return new XElement(Ns + "TaskEntity", new XAttribute(XNamespace.Xmlns + "i", I),
                        new[] { "Base64Img", "MactchDriver", "TaskID", "TaskType", "content", "creatTime", "linkUrl", "title" }
                            .Select(f => new XElement(Ns + f, (string)task.Attribute(f)))).ToString(SaveOptions.DisableFormatting);
                case "/ip":
                    XElement region = data.Elements("Region").FirstOrDefault(r => (string)r.Attribute("ip") == clientIp);
                    if (region == null) return null;
                    // GetCustomInfro takes the IP 40 characters after "您的IP" up to the next "<", and the
                    // region from 25 characters after "<dt>来自</dt>" to 3 characters before "<a href".
                    return "<html><head><meta charset=\"utf-8\"></head><body><dl>\r\n"
                         + "<dt>您的IP</dt><dd><span class=\"client-ip-v4\">" + clientIp + "</span></dd>\r\n"
                         + "<dt>来自</dt><dd id=\"from\">" + (string)region.Attribute("name") + " | <a href=\"/ip\">刷新</a></dd>\r\n"
                         + "</dl></body></html>";
                case "/custom":
                    XElement root = XDocument.Parse(body).Root;
                    Console.WriteLine("client: " + string.Join(", ", root.Elements().Select(e => e.Name.LocalName + "=" + e.Value)));
                    return "1";
            }
            return null;
        }
    }
}
