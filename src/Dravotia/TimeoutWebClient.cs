/*
 * Sends requests that declare a fixed body length, stream the body unbuffered over HTTP/1.0 with
 * keep-alive off, and wait with no time limit, since -1 means infinite.
 */
using System;
using System.Net;

namespace DravoTia
{
  public class TimeoutWebClient : WebClient
  {
    int contentLength;
    public TimeoutWebClient(int contentLengthL)
    {
      contentLength = contentLengthL;
    }

    protected override WebRequest GetWebRequest(Uri address)
    {
      var request = (HttpWebRequest)base.GetWebRequest(address);

      int timeoutTemp = (int)((Convert.ToInt32(contentLength / 7000.00)) + 25) * 1000;
      if (timeoutTemp > staticGlobalConst.timeoutValue)
      {
        timeoutTemp = staticGlobalConst.timeoutValue;
      }
      request.ContentLength = contentLength;
      // Without buffering, the declared length goes out first, so the caller must write exactly
      // contentLength bytes.
      request.AllowWriteStreamBuffering = false;
      request.KeepAlive = false;
      request.ProtocolVersion = HttpVersion.Version10;
      request.Timeout = -1;
      request.ReadWriteTimeout = -1;
      return request;
    }
  }
}
