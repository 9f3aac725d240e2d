/*
 * Checks HTTPSend against a local HttpListener that answers one request with a chosen status and
 * echoes back the path and query it received, so a 200 answer comes back as that text and a 404
 * comes back as an "HTTP Error: " message.
 */
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace calbeza
{
	public class CBSMS_HttpTest
	{
		/// <summary>
		/// Sends sPath with HTTPSend to a listener that answers iStatus with the path and query it got
		/// </summary>
		static string Send(int iStatus, string sPath)
		{
			HttpListener objListener = new HttpListener();
			objListener.Prefixes.Add("http://127.0.0.1:8765/");
			objListener.Start();
			// HTTPSend runs on another task because GetContext blocks this thread until the
			// request arrives.
			Task<string> objSend = Task.Run(() => new CBSMS_Http().HTTPSend("http://127.0.0.1:8765" + sPath));
			HttpListenerContext objContext = objListener.GetContext();
			objContext.Response.StatusCode = iStatus;
			byte[] aBody = Encoding.UTF8.GetBytes(objContext.Request.Url.PathAndQuery);
			objContext.Response.OutputStream.Write(aBody, 0, aBody.Length);
			objContext.Response.Close();
			string sResponse = objSend.Result;
			objListener.Close();
			return sResponse;
		}

		[Fact]
		public void ReturnsBodyOfAnswer()
		{
			Assert.Equal("/sms?to=600", Send(200, "/sms?to=600"));
		}

		[Fact]
		public void ReturnsErrorText()
		{
			string sError = Send(404, "/");
			Assert.StartsWith("HTTP Error: ", sError);
			Assert.Contains("(404)", sError);
			// A string that is not an address gets the same error prefix without reaching any
			// listener.
			Assert.StartsWith("HTTP Error: ", new CBSMS_Http().HTTPSend("not an address"));
		}
	}
}
