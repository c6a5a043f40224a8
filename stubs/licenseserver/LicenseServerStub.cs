// Stand-in for the floating licence server that the licence dialog (009, FormWasabi's floating licence
// server tab) contacts over HTTP. It ALWAYS REFUSES: every request gets, in the client's own cipher
// (Utsubo), the reply {"result_":false,"message_id_":[32],"start_date_":"","end_date_":""}
// (32 = LICENCE_INFORMATION_ERROR). No request, key, setting or date makes it accept.
//   mono LicenseServerStub.exe PORT     listens on http://127.0.0.1:PORT/ until it is stopped
using System;
using System.IO;
using System.Net;
using System.Text;
using Fenvarex.Ocean;

static class LicenseServerStub
{
    const string Refusal = "{\"result_\":false,\"message_id_\":[32],\"start_date_\":\"\",\"end_date_\":\"\"}";

    static int Main(string[] args)
    {
        int port;
        if (args.Length != 1 || !int.TryParse(args[0], out port) || port <= 0 || port > 65535)
        {
            Console.Error.WriteLine("usage: mono LicenseServerStub.exe PORT");
            return 2;
        }
        var utsubo = new Utsubo();
        byte[] reply = Encoding.ASCII.GetBytes(utsubo.EncryptRJ256(utsubo.GetKey(), utsubo.GetInitializationVector(), Refusal));

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("listening on http://127.0.0.1:" + port + "/ (refuses every request)");
        Console.Out.Flush();

        while (true)
        {
            HttpListenerContext ctx = listener.GetContext();
            using (var sr = new StreamReader(ctx.Request.InputStream)) sr.ReadToEnd();
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = "text/plain";
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }
    }
}
