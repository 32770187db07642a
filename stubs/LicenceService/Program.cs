// Stand-in for the vendor's licence web service (RegService.asmx, HTTPS form posts from 019's
// LicenseClientIF), which can't be had here. It always refuses: every command (ReadCustomer,
// RegisterCustomer, RegisterSoftware, GetLicenseSummary, RegisterInstrument...) is answered as
// the service answers a refusal, a <string> holding a LicenseMessageOb whose SucFlag is false.
// Nothing here issues a licence or a customer record.
//   mono LicenceService.exe <port>      serves http://127.0.0.1:<port>/RegService.asmx/<command>
// LicenseClientIF is pointed at it by <licence folder>/BELRALIN_Config.xml, key
// TelveriaServerConnectionString.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Telveria.Protocol.LMWebServiceExchange;

namespace LicenceService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: LicenceService <port>");
                return 2;
            }
            Start(port);
            Console.WriteLine("Licence service stand-in on http://127.0.0.1:" + port + "/RegService.asmx/ (refuses every call)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Serves on 127.0.0.1:port from a background thread until the listener is stopped.</summary>
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(delegate ()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context);
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context)
        {
            string command = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1];
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                reader.ReadToEnd();
            }
            LicenseMessageOb refusal = new LicenseMessageOb();
            refusal.SucFlag = false;
            refusal.Message = command + " refused: this licence service issues no licence";
            Console.WriteLine(command + ": refused");

            XNamespace ns = "http://tempuri.org/";
            byte[] body = Encoding.UTF8.GetBytes(new XDeclaration("1.0", "utf-8", null) + "\n" + new XElement(ns + "string", refusal.ToXML()));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
