// Stand-in for one domain's rental server, on 127.0.0.1 for https://DOMAIN.rental.example/.
// A POST to /Authorization/GetPDAToken with email and password gets a new token, all else 401.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

public class RentalServer : IWebRequestCreate
{
    private readonly string address;

    public RentalServer(string domain)
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        address = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add(address + "/");
        listener.Start();
        WebRequest.RegisterPrefix("https://" + domain + ".rental.example/", this);
        Task.Run(() => Serve(listener));
    }

    public WebRequest Create(Uri uri) => WebRequest.Create(address + uri.PathAndQuery);

    private static void Serve(HttpListener listener)
    {
        while (true)
        {
            var context = listener.GetContext();
            var request = context.Request;
            var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
            var valid = request.HttpMethod == "POST" && request.Url.AbsolutePath == "/Authorization/GetPDAToken"
                && form["email"]?.Length > 0 && form["password"]?.Length > 0;
            context.Response.StatusCode = valid ? 200 : 401;
            context.Response.Close(Encoding.UTF8.GetBytes(valid ? Guid.NewGuid().ToString("N") : ""), false);
        }
    }
}
