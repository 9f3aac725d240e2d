using System;
using System.Net;
using System.IO;

namespace calbeza
{
	/// <summary>
	/// Encapsula la recuperacion de informacion por medio de un HTTP-GET
	/// Used to get information by HTTP-GET
	/// </summary>
	public class CBSMS_Http
	{
		/// <summary>
		/// Envia una peticion a la URL pasada como parametro
		/// Send a request to the URL given
		/// </summary>
		/// <param name="sHTTPInputData">URL to send the request</param>
		/// <returns>Text with the response of the HTTP server</returns>
		public string HTTPSend(string sHTTPInputData)
		{
			HttpWebResponse objHTTPResponse = null;
			try
			{  
				HttpWebRequest objHTTPRequest =
					(HttpWebRequest)HttpWebRequest.Create(sHTTPInputData);
				objHTTPResponse = (HttpWebResponse)objHTTPRequest.GetResponse();
				StreamReader objStreamReader = new
					StreamReader(objHTTPResponse.GetResponseStream());
				return objStreamReader.ReadToEnd();
			}
			catch (Exception objException)
			{
				// Every failure, including a malformed address or a non-success status, comes back
				// as text rather than an exception, so callers must check for this prefix.
				return "HTTP Error: " + objException.Message;
			}
			finally
			{
				// Runs on both success and failure, so the response and its connection are
				// released even when reading the body throws.
				if (objHTTPResponse != null) objHTTPResponse.Close();
			}
		}
	}
}
