// Stand-in for an OTLP collector: prints the readable text of each OTLP/HTTP export on 127.0.0.1:4318 and answers an empty 200.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:4318/");
listener.Start();
while (true)
{
    var context = await listener.GetContextAsync();
    var body = new MemoryStream();
    await context.Request.InputStream.CopyToAsync(body);
    Console.WriteLine($"{context.Request.Url!.AbsolutePath}: {string.Join(" ", Regex.Matches(Encoding.Latin1.GetString(body.ToArray()), @"[ -~]{3,}"))}");
    context.Response.Close();
}
