/*
 * Sends commands and files to a networked device over HTTP or HTTPS and returns each outcome as an
 * httpResponse holding a status string and text content. Plain GET commands, the factory-default
 * call, the backup download to a file and one multipart upload go through HttpWebRequest, and
 * their WebException statuses are turned into status names. The firmware upload takes a second
 * path: it builds the raw request bytes itself and sends them over a TcpClient or an SslStream,
 * picked by the protocol string. It reads the reply according to an HttpReceiveMode and hands the
 * bytes to a parser that splits them into status line, header and body. Each HttpWebRequest-based
 * method also writes static ServicePointManager settings, which then hold for the whole process.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Security.Cryptography.X509Certificates;

namespace IP_Wizard_III
{
    /// <summary>
    /// Holds no instance state; every method is static, and the only state shared between calls is
    /// the process-wide ServicePointManager configuration that several methods overwrite.
    /// </summary>
    public class Httper
    {
        //Http 指令傳送
        public static httpResponse m_F_t_SendCommand(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sCmd, string vm_sUserName, string vm_sPassWord, int vm_nTimeout = 7000,
            bool vm_bReturnContent = true)
        {
            string strUri = vm_sProtocol + "://" + vm_sIp + ":" + vm_nPort.ToString() + "/" + vm_sCmd;

            // Create runs outside the try below, so a malformed URI throws straight to the caller
            // instead of becoming a status string.
            HttpWebRequest MyHttpRequest = (HttpWebRequest)WebRequest.Create(strUri);

            // A null proxy sends the request directly to the device instead of through any
            // system-configured proxy.
            MyHttpRequest.Proxy = null;

            // HttpWebRequest offers this credential when the server answers with an authentication
            // challenge, so a wrong user or password ends as a 401 protocol error.
            MyHttpRequest.Credentials = new NetworkCredential(vm_sUserName, vm_sPassWord);

            MyHttpRequest.Credentials = new NetworkCredential(vm_sUserName, vm_sPassWord);

            MyHttpRequest.Timeout = 5000;

            MyHttpRequest.Method = "GET";

            ServicePointManager.ServerCertificateValidationCallback

                = delegate(object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return true;
                };
            // Both strings start empty, so a failed request returns "" as content and only the
            // status says what happened.
            string strContent = "";
            string strStatus = "";

            try
            {
                // GetResponse throws WebException for 4xx and 5xx replies, which moves those cases
                // to the catch block instead of the "OK" path.
                using (WebResponse MyResponse = MyHttpRequest.GetResponse())
                {
                    using (Stream stream = MyResponse.GetResponseStream())
                    {
                        using (StreamReader format = new StreamReader(stream))
                        {
                            // The status becomes "OK" as soon as the response stream is open, so
                            // it reads "OK" even when vm_bReturnContent skips reading the body.
                            strStatus = "OK";
                            if (vm_bReturnContent == true)
                            {
                                // ReadTimeout bounds each read of the body by vm_nTimeout
                                // milliseconds (7000 by default); it is separate from the request
                                // Timeout that covers connecting and getting the response.
                                format.BaseStream.ReadTimeout = vm_nTimeout;
                                strContent = format.ReadToEnd();
                            }
                            else
                                strContent = "";
                        }
                    }
                }
            }
            catch (System.Net.WebException WebExc)
            {
                // ProtocolError means the server answered with an error status, and the
                // HttpStatusCode enum name becomes the status, so 401 gives "Unauthorized" and 404
                // gives "NotFound"; every other WebException status, such as a refused connection
                // or a failed name lookup, is reported as "Timeout".
                if (WebExc.Status == WebExceptionStatus.ProtocolError)
                {
                    strStatus = ((HttpWebResponse)WebExc.Response).StatusCode.ToString();
                    // Closing the error response releases the connection it holds; without this
                    // the connection stays checked out of the service point.
                    WebExc.Response.Close();
                }

                else
                    strStatus = "Timeout";
            }

            // vm_sContent carries the body text only when the request succeeded and
            // vm_bReturnContent was true.
            return new httpResponse
                {
                    vm_sStatus = strStatus,
                    vm_sContent = strContent
                };
        }



        /*
            方法: Http_Backup
            功能: 透過http gci備份機台
            參數輸入: admin 帳號, 密碼, ip
            參數輸出: 備份檔案
         */
        public static httpResponse m_F_t_Backup(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sUserName, string vm_sPassWord, string vm_sPath)
        {

            // Downloads backup.cgi through a GET and streams it into the file at vm_sPath with the
            // default 7000 ms read timeout; the status comes from m_F_t_GetHttpStreamToFile.
            return m_F_t_GetHttpStreamToFile(vm_sProtocol, vm_sIp, vm_nPort,
                "backup.cgi", vm_sUserName, vm_sPassWord, vm_sPath);

        }


        /*
             方法: Http_FactoryDefault
             功能: 透過http gci reset機台
             參數輸入: admin 帳號, 密碼
        */
        public static httpResponse m_F_t_FactoryDefault(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sUserName, string vm_sPassWord)
        {

            // Sends factorydefault.cgi as a plain GET with the default 7000 ms read timeout and
            // returns the reply body as content.
            return m_F_t_SendCommand(vm_sProtocol, vm_sIp, vm_nPort,
                "factorydefault.cgi", vm_sUserName, vm_sPassWord);

        }


        /*
            方法: Http_FirmwareUpgrade
            功能: 透過http gci升韌體
            參數輸入: inputIp,listeningPort,adminID,adminPW, perform file path 4個參數做funcion input
            參數輸出: 無
         */
        public static httpResponse m_F_t_FirmwareUpgrade(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sUserName, string vm_sPassWord, string vm_sPath)
        {

            // Twelve arguments select the raw-socket overload: 300000 ms send timeout, 60000 ms
            // receive timeout, boundary "AsCg5y", and "firmware.pck" as both form field and file
            // name; READ_TO_HTML_TWICE keeps reading until two "</html>" markers have arrived or
            // the device closes the connection.
            return m_F_t_PostHttpStreamFromFile(vm_sProtocol, vm_sIp, vm_nPort,
                "firmwareupgrade.cgi", vm_sUserName, vm_sPassWord, vm_sPath, "AsCg5y", "firmware.pck",
                300000, 60000, HttpReceiveMode.READ_TO_HTML_TWICE);
        }



        /*
             方法: Http_Restore
             功能: 透過http gci upload perform.bin
             參數輸入: inputIp,listeningPort,adminID,adminPW, perform file path 4個參數做funcion input
             參數輸出: 無
        */
        public static httpResponse m_F_t_Restore(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sUserName, string vm_sPassWord, string vm_sPath)
        {

            // Nine arguments select the HttpWebRequest-based overload with its 240000 ms default
            // body-read timeout; the file is posted as form field and file name "backup.bin" under
            // boundary "AaBo3x", and the command keeps its trailing "?" so the URL ends in an
            // empty query.
            return m_F_t_PostHttpStreamFromFile(vm_sProtocol, vm_sIp, vm_nPort,
                "restore.cgi?", vm_sUserName, vm_sPassWord, vm_sPath, "AaBo3x",
                "backup.bin");

        }


        /*
            方法: Http_GetAndStoreHttpStream
            功能: 透過http發送url以及接收訊息，將訊息存成指定的檔案路徑
            參數輸入: ip, 通訊埠(80), 發送url(ex: "backup.cgi"), 使用者帳號, 密碼及檔案檔名(含路徑)
            參數輸出: HttpResponse結構，內容如下
             httpResponse_Content部分儲存http return之"檔案名稱"(用做檔案檔名)
             httpResponse_Status部分字串含意如下
                錯誤碼
             其他碼       $0          字串
            ------------------------------------
                400     "BadRequest"
                401     "Unauthorized"
                200     "OK"
        */
        public static httpResponse m_F_t_GetHttpStreamToFile(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sCmd, string vm_sUserName, string vm_sPassWord, string vm_sPath, int vm_nTimeout = 7000)
        {
            // The URL is built the same way as in m_F_t_SendCommand, with vm_sCmd appended
            // verbatim.
            string strUri = vm_sProtocol + "://" + vm_sIp + ":" + vm_nPort.ToString() + "/" + vm_sCmd;

            HttpWebRequest MyHttpRequest = (HttpWebRequest)WebRequest.Create(strUri);

            MyHttpRequest.Proxy = null;

            MyHttpRequest.Credentials = new NetworkCredential(vm_sUserName, vm_sPassWord);

            MyHttpRequest.Credentials = new NetworkCredential(vm_sUserName, vm_sPassWord);

            MyHttpRequest.Timeout = 5000;

            MyHttpRequest.Method = "GET";

            ServicePointManager.ServerCertificateValidationCallback

                = delegate(object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return true;
                };
            string strContent = "";
            string strStatus = "";

            try
            {
                // The response is obtained before the output file is opened, so a rejected request
                // (401, 404 and so on) throws here and leaves any existing file at vm_sPath
                // untouched.
                using (WebResponse MyResponse = MyHttpRequest.GetResponse())
                {
                    using (Stream stream = MyResponse.GetResponseStream())
                    {
                        // FileMode.Create creates the file or truncates an existing one; a
                        // read-only or denied path raises UnauthorizedAccessException, which
                        // becomes "File overwritten Fail" below.
                        using (FileStream MyFile = new FileStream(vm_sPath, FileMode.Create, FileAccess.Write))
                        {
                            strStatus = "OK";
                            // Each Read on the response stream waits at most vm_nTimeout
                            // milliseconds for data.
                            stream.ReadTimeout = vm_nTimeout;

                            byte[] buffer = new byte[64]; // File Write Speed Control

                            int nLength = 0;

                            // Copies the body in chunks of at most 64 bytes until Read returns 0
                            // at the end of the response. A 1,000-byte body needs at least 16
                            // reads, and network reads can return fewer bytes than asked.
                            while ((nLength = stream.Read(buffer, 0, 64)) > 0)
                            {
                                MyFile.Write(buffer, 0, nLength);
                            }
                        }
                    }
                }
            }
            catch (WebException WebExc)
            {
                // Uses the same mapping as m_F_t_SendCommand: HTTP error replies give the
                // HttpStatusCode enum name, and all other WebException statuses give "Timeout".
                if (WebExc.Status == WebExceptionStatus.ProtocolError)
                {
                    strStatus = ((HttpWebResponse)WebExc.Response).StatusCode.ToString();
                    WebExc.Response.Close();
                }

                else
                    strStatus = "Timeout";
            }

            catch (System.UnauthorizedAccessException)
            {
                // Content is never filled anywhere in this method, so callers must judge the
                // download by the status alone; the data is only in the file.
                strStatus = "File overwritten Fail";
            }

            return new httpResponse
                {
                    vm_sStatus = strStatus,
                    vm_sContent = strContent
                };
        }



        /*
            方法: Http_PostStreamFromFile
            功能: 透過http post(upload)檔案到目標ip
            參數輸入: ip, 通訊埠(80), 發送url(ex: "backup.cgi"), 使用者帳號, 密碼及檔案檔名(含路徑)
            參數輸出: HttpResponse結構，內容如下
             httpResponse_Content部分儲存http return之"檔案名稱"(用做檔案檔名)
             httpResponse_Status部分字串含意如下
                錯誤碼
             其他碼       $0          字串
            ------------------------------------
                400     "BadRequest"
                401     "Unauthorized"
                200     "OK"
        */
        public static httpResponse m_F_t_PostHttpStreamFromFile(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sCmd, string vm_sUserName, string vm_sPassWord, string vm_sPath, string vm_sBoundary,
            string vm_sFileName, int vm_nTimeout = 240000)
        {
            string strUri = vm_sProtocol + "://" + vm_sIp + ":" + vm_nPort.ToString() + "/" + vm_sCmd;

            // DefaultConnectionLimit is static, so raising it to 50 changes the per-host
            // connection cap for every later request in the process.
            System.Net.ServicePointManager.DefaultConnectionLimit = 50; // 增加websercie連線數

            System.GC.Collect();

            WebRequest MyHttpRequest = WebRequest.Create(strUri);

            MyHttpRequest.Proxy = null;

            MyHttpRequest.Credentials = new NetworkCredential(vm_sUserName, vm_sPassWord);

            // The cast gives access to HTTP-specific settings such as ContentType,
            // AllowAutoRedirect and the typed response.
            HttpWebRequest request = (HttpWebRequest)MyHttpRequest;

            request.Credentials = new NetworkCredential(vm_sUserName, vm_sPassWord);

            // The request Timeout is fixed at 240000 ms and covers getting the request stream and
            // the response; vm_nTimeout only bounds reading the body further down.
            request.Timeout = 240000;

            request.Method = "POST";

            // The boundary named in the Content-Type header must match the delimiter lines written
            // into the body, or the server cannot split the parts.
            request.ContentType = "multipart/form-data; boundary=" + vm_sBoundary;

            // With redirects off, a 3xx reply comes back as the response and goes to the non-OK
            // branch below instead of being followed.
            request.AllowAutoRedirect = false; // 是否要重導向

            ServicePointManager.ServerCertificateValidationCallback

                = delegate(object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return true;
                };

            string strContent = "";
            string strStatus = "";

            try
            {
                // 以記憶體作為緩衝區, 緩衝檔案及發送內容
                using (MemoryStream attachmentMemoryStream = new MemoryStream())
                {
                    // The source file is opened inside the try; a missing file raises
                    // FileNotFoundException, which is caught with both status and content left as
                    // "".
                    using (FileStream attachmentSourceStream = new FileStream(vm_sPath, FileMode.Open, FileAccess.Read))
                    {
                        // Write the boundary to the stream
                        byte[] headerBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + vm_sBoundary + "\r\nContent-Disposition: form-data; name=\"" + vm_sFileName + "\"; filename=\"" + vm_sFileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                        // The part header starts with a CRLF, then "--" plus the boundary, a
                        // Content-Disposition line that uses vm_sFileName as both field and file
                        // name, an octet-stream Content-Type line and a blank line. The raw-socket
                        // overload leaves out this leading CRLF.
                        attachmentMemoryStream.Write(headerBytes, 0, headerBytes.Length);

                        byte[] buffer = new byte[64]; // File Write Speed Control
                        int bytesRead = 0;

                        // The whole file is copied into memory in 64-byte chunks, so the request
                        // needs memory for file, part header and footer together.
                        while ((bytesRead = attachmentSourceStream.Read(buffer, 0, 64)) > 0)
                        {
                            attachmentMemoryStream.Write(buffer, 0, bytesRead);
                        }
                        //Write footer boundary bytes
                        byte[] footerBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + vm_sBoundary + "--" + "\r\n");
                        // The closing delimiter "--boundary--" ends the multipart body; with the
                        // six-character boundary "AaBo3x" this footer is 14 bytes.
                        attachmentMemoryStream.Write(footerBytes, 0, footerBytes.Length);

                        // The body is built completely before sending because ContentLength must
                        // equal its exact size. For restore the part header is 128 bytes and the
                        // footer 14, so a 500-byte file gives ContentLength 642.
                        byte[] strRequeststreambuffer = attachmentMemoryStream.ToArray();

                        attachmentMemoryStream.Position = 0;
                        request.ContentLength = strRequeststreambuffer.Length;

                        using (Stream requestStream = request.GetRequestStream())
                        {// strRequeststreambuffer --> attachmentMemoryStream.ToArray()
                            // The whole buffer is written in one call, and closing the request
                            // stream finishes the upload before GetResponse waits for the device's
                            // reply.
                            requestStream.Write(strRequeststreambuffer, 0, strRequeststreambuffer.Length);
                            requestStream.Close();

                            // 4xx and 5xx replies still throw WebException here, so only statuses
                            // that GetResponse returns normally reach the check below: 2xx, and
                            // 3xx since redirects are off.
                            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                            {
                                // Only exactly 200 reads the body. Any other returned status, such
                                // as 302, gives its enum name as status and the response's
                                // character set as content, not the body.
                                if (response.StatusCode == HttpStatusCode.OK)
                                {
                                    using (Stream responseStream = response.GetResponseStream())
                                    {
                                        using (StreamReader format = new StreamReader(responseStream))
                                        {
                                            strStatus = "OK";
                                            // vm_nTimeout, 240000 ms unless given, bounds each
                                            // read of the reply body.
                                            format.BaseStream.ReadTimeout = vm_nTimeout;
                                            strContent = format.ReadToEnd();
                                        }
                                    }
                                }
                                else
                                {
                                    strStatus = response.StatusCode.ToString();
                                    strContent = response.CharacterSet;
                                }
                            }
                        }
                    }
                }

            }
            catch (System.IO.FileNotFoundException)
            {
            }
            catch (WebException WebExc)
            {
                // HTTP error replies give the HttpStatusCode enum name. Other failures give the
                // WebExceptionStatus name itself, such as "ConnectFailure" or "Timeout", unlike
                // the GET methods, which report every such case as "Timeout".
                if (WebExc.Status == WebExceptionStatus.ProtocolError)
                {
                    strStatus = ((HttpWebResponse)WebExc.Response).StatusCode.ToString();
                    WebExc.Response.Close();
                }
                else
                    strStatus = WebExc.Status.ToString();
            }

            return new httpResponse
                {
                    vm_sStatus = strStatus,
                    vm_sContent = strContent
                };
        }

        /*
            方法: m_F_s_UrlStrEncoder
            功能: 將http url 字串作編碼
            參數輸入: 字串
            參數輸出: 編碼字串
        */
        public static string m_F_s_UrlStrEncoder(string vm_sUrlStr)
        {
            // Splitting on '%' first lets literal percent signs be escaped as "%25" when the
            // pieces are rejoined, and keeps the '%' inside escapes added below from being escaped
            // again. "a b%c" splits into "a b" and "c", becomes "a%20b" and "c", and joins to
            // "a%20b%25c".
            string[] sArray = vm_sUrlStr.Split('%');

            int nCounter;
            for (nCounter = 0; nCounter < sArray.Length; nCounter++)
            {
                // Each listed character is replaced by its %XX form. Order does not matter,
                // because no replacement text contains a character from the list. Characters not
                // listed, such as letters, digits, '-', '=', '~' and non-ASCII text, pass through
                // unchanged, while '.' and '_' are escaped.
                sArray[nCounter] = sArray[nCounter].Replace("!", "%21");
                sArray[nCounter] = sArray[nCounter].Replace("@", "%40");
                sArray[nCounter] = sArray[nCounter].Replace("#", "%23");
                sArray[nCounter] = sArray[nCounter].Replace("$", "%24");
                sArray[nCounter] = sArray[nCounter].Replace("^", "%5E");
                sArray[nCounter] = sArray[nCounter].Replace("&", "%26");
                sArray[nCounter] = sArray[nCounter].Replace("*", "%2A");
                sArray[nCounter] = sArray[nCounter].Replace("(", "%28");
                sArray[nCounter] = sArray[nCounter].Replace(")", "%29");
                sArray[nCounter] = sArray[nCounter].Replace("_", "%5F");
                sArray[nCounter] = sArray[nCounter].Replace("+", "%2B");
                sArray[nCounter] = sArray[nCounter].Replace("[", "%5B");
                sArray[nCounter] = sArray[nCounter].Replace("]", "%5D");
                sArray[nCounter] = sArray[nCounter].Replace("\\", "%5C");
                sArray[nCounter] = sArray[nCounter].Replace("{", "%7B");
                sArray[nCounter] = sArray[nCounter].Replace("}", "%7D");
                sArray[nCounter] = sArray[nCounter].Replace("|", "%7C");
                sArray[nCounter] = sArray[nCounter].Replace("\"", "%22");
                sArray[nCounter] = sArray[nCounter].Replace("'", "%27");
                sArray[nCounter] = sArray[nCounter].Replace(":", "%3A");
                sArray[nCounter] = sArray[nCounter].Replace(";", "%3B");
                sArray[nCounter] = sArray[nCounter].Replace(",", "%2C");
                sArray[nCounter] = sArray[nCounter].Replace(".", "%2E");
                sArray[nCounter] = sArray[nCounter].Replace("/", "%2F");
                sArray[nCounter] = sArray[nCounter].Replace("<", "%3C");
                sArray[nCounter] = sArray[nCounter].Replace(">", "%3E");
                sArray[nCounter] = sArray[nCounter].Replace("?", "%3F");
                sArray[nCounter] = sArray[nCounter].Replace(" ", "%20");
            }

            string str = "";

            // "%25" goes between pieces but not after the last, so n percent signs give n "%25"
            // escapes: "ab%" splits into "ab" and "", giving "ab%25"; an empty input is one empty
            // piece and returns "".
            for (int i = 0; i < sArray.Length; i++)
            {
                if (i == sArray.Length - 1)
                {
                    str += sArray[i];
                }
                else
                {
                    str += sArray[i] + "%25";
                }
            }

            return str;
        }

        // 重載Tcp and ssl Stream 之憑證驗證委任
        public static bool ValidateClientCertificate(object sender,
                        X509Certificate certificate,
                        X509Chain chain,
                        SslPolicyErrors sslPolicyErrors)
        {

            return true;
        }

        private static void EndReadCallback(IAsyncResult ar)
        {

        }

        /// <summary>
        /// Passed to BeginWrite in the TCP helper. It does nothing, because that helper waits on
        /// the wait handle and calls EndWrite itself.
        /// </summary>
        private static void EndWriteCallback(IAsyncResult ar)
        {

        }

        private static int m_F_n_GetTargetAsciiStringCountOfBytes(byte[] vm_bByte, string vm_sTarget)
        {
            // vm_sTarget is compiled as a regular expression, not a literal; "</html>" has no
            // metacharacters, so it matches literally and case-sensitively, and "</HTML>" is not
            // counted.
            Regex r = new Regex(vm_sTarget);
            // When the bytes come from MemoryStream.GetBuffer, the unused capacity past the
            // written length decodes to NUL characters, which cannot match, so only received data
            // affects the count.
            string strText = Encoding.ASCII.GetString(vm_bByte);
            MatchCollection mc = r.Matches(strText);

            return mc.Count;
        }

        /* 
           tcp Stream
           功能    : 發送Tcp指令到遠端機器並接收回應字串
           輸入    :
               資料  無
               傳入  vm_sendData : 傳送之訊號
                     vm_sIp      : 目標IP
                     vm_nPort    : tcp通訊埠
                     Mode        : 接收模式 
           傳回    : tcp發送狀態碼 (0 = 成功, 非0 = 失敗)
           資料結構: tcp_Response
                      - m_F_tRequestData         //傳回接收的字串
        */
        private static int m_F_n_TcpSendAndReceive(out byte[] ReceiveData, byte[] vm_bSendData, string vm_sIp,
            int vm_nPort, int vm_nSendTimeout, int vm_nReceiveTimeout, HttpReceiveMode vm_tReceiveMode)
        {
            // Returns 0 on success, -1 for an unlisted exception, -2 for IOException (which
            // includes NetworkStream read or write timeouts), -3 for SocketException and -4 for
            // WebException. ReceiveData stays null on any failure, because it is assigned only
            // after reading completes.
            int nStatus = 0;
            ReceiveData = null;

            try
            {
                // The TcpClient constructor connects at once, so an unreachable host or refused
                // port throws SocketException here and returns -3. The send buffer is sized to the
                // request, and the receive buffer is fixed at 204800 bytes.
                using (TcpClient tcpClient = new TcpClient(vm_sIp, vm_nPort)
                {

                    NoDelay = false,

                    SendTimeout = vm_nSendTimeout,

                    ReceiveTimeout = vm_nReceiveTimeout,

                    ReceiveBufferSize = 204800,

                    SendBufferSize = vm_bSendData.Length
                })
                {
                    using (MemoryStream strRequest = new MemoryStream())
                    {

                        using (NetworkStream stream = tcpClient.GetStream())
                        {
                            // Starts the write and blocks on its wait handle until it completes;
                            // EndWrite then rethrows any write error, so the code goes on only
                            // after the whole request has been handed to the socket.
                            IAsyncResult asyncWrite = stream.BeginWrite(vm_bSendData, 0, vm_bSendData.Length, new AsyncCallback(EndWriteCallback), stream);
                            WaitHandle waitHandleWrite = asyncWrite.AsyncWaitHandle;

                            waitHandleWrite.WaitOne();

                            stream.EndWrite(asyncWrite);

                            stream.Flush();

                            /* 
                                HTTP/1.1 200 OK
                                Content-Type: text/html; charset=ISO-8859-1 <CRLF>
                                <CRLF>
                                <!DOCTYPE HTML ... ... <html> ...
                             */

                            byte[] buffer = new byte[512000];
                            // Waits one second before the first read, so the first Read usually
                            // collects more of the reply.
                            Thread.Sleep(1000); // keep-alive 需要這段
                            int nBytesRead = 0, nCount = 0;

                            // The receive mode decides when reading stops. READ_TO_END has no case
                            // of its own and falls to the default branch.
                            switch (vm_tReceiveMode) //CGI-2000 都會回header and html force 1
                            {
                                case HttpReceiveMode.HEADER_ONLY:
                                    // HEADER_ONLY does one Read, which returns whatever bytes have
                                    // arrived, up to 512000. The data may be only part of the
                                    // header or may already hold some of the body.
                                    nBytesRead = stream.Read(buffer, 0, buffer.Length);
                                    strRequest.Write(buffer, 0, nBytesRead);
                                    break;

                                case HttpReceiveMode.READ_TO_HTML_ONCE:
                                case HttpReceiveMode.READ_TO_HTML_TWICE:
                                case HttpReceiveMode.READ_TO_HTML_TRIPLE:

                                    switch (vm_tReceiveMode)
                                    {
                                        case HttpReceiveMode.READ_TO_HTML_ONCE:
                                            nCount = 1;
                                            break;

                                        case HttpReceiveMode.READ_TO_HTML_TWICE:
                                            nCount = 2;
                                            break;

                                        case HttpReceiveMode.READ_TO_HTML_TRIPLE:
                                            nCount = 3;
                                            break;
                                    }
                                    // Reads until the data received so far holds nCount "</html>"
                                    // markers or the peer closes, rescanning all data after each
                                    // read. In TWICE mode, a first read holding one page gives a
                                    // count of 1, and reading goes on until a second page brings
                                    // it to 2. If a marker never comes and the connection stays
                                    // open, Read blocks until ReceiveTimeout and the IOException
                                    // returns -2.
                                    int nPatternCount = 0;
                                    for (; nPatternCount < nCount; )
                                    {
                                        nBytesRead = stream.Read(buffer, 0, buffer.Length);
                                        if (nBytesRead <= 0)
                                            break;
                                        strRequest.Write(buffer, 0, nBytesRead);
                                        Thread.Sleep(1000); // 保守起見 切換這個值為<1000>, 原先值為<500>

                                        nPatternCount = m_F_n_GetTargetAsciiStringCountOfBytes(strRequest.GetBuffer(), "</html>");
                                    }

                                    break;

                                default:

                                    // Reads until the peer closes the connection, pausing 500 ms
                                    // between reads. If a keep-alive server never closes, the
                                    // receive timeout ends the loop with -2 and no data is
                                    // returned.
                                    while ((nBytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        strRequest.Write(buffer, 0, nBytesRead);
                                        Thread.Sleep(500);
                                    }
                                    break;
                            }
                            stream.Close();

                            // 用byte array 去取只會取到402 byte且有問題, 後來把http封包爆出來後發現
                            // 只會送2個frame, 第二個Frame == 402 byte(http body) , 猜測是受MemoryStream influence
                            // 不知為什麼會被影響...
                            ReceiveData = strRequest.ToArray();
                            strRequest.Position = 0;
                            strRequest.Close();
                        }
                    }
                }
            }
            catch (WebException)
            {
                nStatus = -4;
            }
            catch (System.Net.Sockets.SocketException)
            {
                nStatus = -3;
            }
            catch (System.IO.IOException)
            {
                nStatus = -2;
            }
            catch (System.Exception)
            {
                nStatus = -1;
            }

            return nStatus;
        }

        /* 
            SSL Stream
            功能    : 發送https指令到遠端機器並接收回應字串
            輸入    :
                資料  無
                傳入  vm_bSendData : 傳送之訊號
                vm_sIp      : 目標IP
                vm_nPort    : tcp通訊埠
                Mode        : 接收模式 
            傳回    : https發送狀態碼 (0 = 成功, 非0 = 失敗)
            資料結構: tcp_Response
                        - m_F_t_ReceiveDatas         //傳回接收的字串
         */
        private static int m_F_n_SslStreamSendAndReceive(out byte[] ReceiveData, byte[] vm_bSendData,
            string vm_sIp, int vm_nPort, int vm_nSendTimeout, int vm_nReceiveTimeout, HttpReceiveMode vm_tReceiveMode)
        {
            // Codes -1, -2 and -3 mean the same as in the TCP helper, but WebException maps to its
            // own set of codes; -4 here means CacheEntryNotFound, so the meaning of -4 depends on
            // which helper returned it.
            int nStatus = 0;
            ReceiveData = null;

            try
            {
                // Opens the same kind of TCP connection as the plain helper, and the TLS layer is
                // added on top of its stream.
                using (TcpClient tcpClient = new TcpClient(vm_sIp, vm_nPort)
                {
                    NoDelay = false,

                    SendTimeout = vm_nSendTimeout,

                    ReceiveTimeout = vm_nReceiveTimeout,

                    ReceiveBufferSize = 204800,

                    SendBufferSize = vm_bSendData.Length
                })
                {
                    using (MemoryStream strRequest = new MemoryStream())
                    {
                        using (
                            NetworkStream stream = tcpClient.GetStream())
                        {
                            // The SslStream wraps the NetworkStream with leaveInnerStreamOpen
                            // false, so disposing it also closes the network stream; certificate
                            // checks go to ValidateClientCertificate.
                            using (SslStream sslStream = new SslStream(
                                stream,
                                false,
                                 new RemoteCertificateValidationCallback(ValidateClientCertificate),
                                null)
                            )
                            {

                                // The TLS handshake runs before any request bytes are written,
                                // with the IP string passed as the target host name.
                                sslStream.AuthenticateAsClient(vm_sIp);
                                int nBytesRead = 0, nCount = 0;

                                sslStream.Write(vm_bSendData, 0, vm_bSendData.Length);

                                sslStream.Flush();

                                byte[] buffer = new byte[512000];

                                // Pauses one second before reading, like the plain TCP helper.
                                Thread.Sleep(1000);

                                switch (vm_tReceiveMode)
                                {
                                    case HttpReceiveMode.HEADER_ONLY:
                                        // HEADER_ONLY reads at most tcpClient.ReceiveBufferSize
                                        // (204800) bytes in one call, not the full 512000-byte
                                        // buffer.
                                        nBytesRead = sslStream.Read(buffer, 0, tcpClient.ReceiveBufferSize);
                                        strRequest.Write(buffer, 0, nBytesRead);
                                        break;
                                    case HttpReceiveMode.READ_TO_HTML_ONCE:
                                    case HttpReceiveMode.READ_TO_HTML_TWICE:
                                    case HttpReceiveMode.READ_TO_HTML_TRIPLE:

                                        switch (vm_tReceiveMode)
                                        {
                                            case HttpReceiveMode.READ_TO_HTML_ONCE:
                                                nCount = 1;
                                                break;

                                            case HttpReceiveMode.READ_TO_HTML_TWICE:
                                                nCount = 2;
                                                break;

                                            case HttpReceiveMode.READ_TO_HTML_TRIPLE:
                                                nCount = 3;
                                                break;
                                        }
                                        int nPatternCount = 0;
                                        // Same stopping rule as the TCP helper: stop when the
                                        // received text holds nCount "</html>" markers or when the
                                        // peer closes.
                                        for (; nPatternCount < nCount; )
                                        {
                                            nBytesRead = sslStream.Read(buffer, 0, buffer.Length);
                                            if (nBytesRead <= 0)
                                                break;
                                            strRequest.Write(buffer, 0, nBytesRead);
                                            Thread.Sleep(1000); // 保守起見 切換這個值為<1000>, 原先值為<500>

                                            nPatternCount = m_F_n_GetTargetAsciiStringCountOfBytes(strRequest.GetBuffer(), "</html>");
                                        }

                                        break;
                                    default:
                                        // Unlike the plain TCP path, this read-to-end loop does
                                        // not pause between reads.
                                        while ((nBytesRead = sslStream.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            strRequest.Write(buffer, 0, nBytesRead);
                                        }
                                        break;
                                }
                                sslStream.Close();

                                ReceiveData = strRequest.ToArray();
                                strRequest.Position = 0;
                                strRequest.Close();
                            }
                        }
                    }
                }
            }
            catch (System.Net.WebException WebExc)
            {
                // A protocol error maps to the negated HTTP status, so 401 gives -401. Every other
                // WebException status maps to a fixed code from -4 to -23, and unlisted ones give
                // -23. The caller only checks whether the result is negative.
                switch (WebExc.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        // Get HttpWebResponse so that you can check the HTTP status code.
                        nStatus = -1 * (int)((HttpWebResponse)WebExc.Response).StatusCode;
                        break;
                    case WebExceptionStatus.CacheEntryNotFound:
                        nStatus = -4;
                        break;
                    case WebExceptionStatus.ConnectionClosed:
                        nStatus = -5;
                        break;
                    case WebExceptionStatus.KeepAliveFailure:
                        nStatus = -6;
                        break;
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                        nStatus = -7;
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        nStatus = -8;
                        break;
                    case WebExceptionStatus.Pending:
                        nStatus = -9;
                        break;
                    case WebExceptionStatus.PipelineFailure:
                        nStatus = -10;
                        break;
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        nStatus = -11;
                        break;
                    case WebExceptionStatus.ReceiveFailure:
                        nStatus = -12;
                        break;
                    case WebExceptionStatus.RequestCanceled:
                        nStatus = -13;
                        break;
                    case WebExceptionStatus.RequestProhibitedByCachePolicy:
                        nStatus = -14;
                        break;
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        nStatus = -15;
                        break;
                    case WebExceptionStatus.SecureChannelFailure:
                        nStatus = -16;
                        break;
                    case WebExceptionStatus.SendFailure:
                        nStatus = -17;
                        break;
                    case WebExceptionStatus.ServerProtocolViolation:
                        nStatus = -18;
                        break;
                    case WebExceptionStatus.Success:
                        nStatus = -19;
                        break;
                    case WebExceptionStatus.Timeout:
                        nStatus = -20;
                        break;
                    case WebExceptionStatus.TrustFailure:
                        nStatus = -21;
                        break;
                    case WebExceptionStatus.UnknownError:
                        nStatus = -22;
                        break;
                    default:
                        nStatus = -23;
                        break;
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                nStatus = -3;
            }
            catch (System.IO.IOException)
            {
                nStatus = -2;
            }
            catch (System.Exception)
            {
                nStatus = -1;
            }

            return nStatus;
        }

        // 建立GET之Header
        private static byte[] m_F_b_CreateGetHttpHeader(string vm_sCmd, string vm_sUserName, string vm_sPassWord)
        {
            string sByteAuthorization;

            // Basic authentication encodes the ASCII bytes of "user:password" in Base64. User "u"
            // and password "p" give "dTpw", and any non-ASCII character becomes '?' before
            // encoding.
            byte[] auth = Encoding.ASCII.GetBytes(vm_sUserName + ":" + vm_sPassWord);

            sByteAuthorization = Convert.ToBase64String(auth);

            // Builds a complete GET request with a fixed Host header and a Keep-Alive connection
            // header; the final empty line ends the headers, and no body follows.
            byte[] bytesStrGet = Encoding.ASCII.GetBytes(
                "GET /" + vm_sCmd + " HTTP/1.1\r\n"
                + "Authorization: Basic " + sByteAuthorization + "\r\n"
                + "Connection: Keep-Alive\r\n" // 只有寫這個連線不會斷, 若寫closed由於Http版本不同所以對filter無效
                + "Host: 203.0.113.10\r\n" + "\r\n");


            return bytesStrGet;


        }

        // http post封包格式
        public static httpResponse m_F_t_PostHttpStreamFromFile(string vm_sProtocol, string vm_sIp, int vm_nPort,
            string vm_sCmd, string vm_sUserName, string vm_sPassWord, string vm_sPath, string vm_sBoundary,
           string vm_sFileName, int vm_nSendTimeout, int vm_nReceiveTimeout, HttpReceiveMode vm_tReceiveMode)
        {
            // Starts with empty status and content; it is replaced by the parsed reply or by an
            // "error" result.
            httpResponse retVal
                = new httpResponse
                {
                    vm_sStatus = "",
                    vm_sContent = ""
                };

            using (MemoryStream unionMemoryStream = new MemoryStream())
            {
                byte[] sendStream;

                try
                {
                    // Any exception while reading the file returns early with the exception type
                    // name as status, before any network traffic.
                    using (FileStream attachmentSourceStream = new FileStream(vm_sPath, FileMode.Open, FileAccess.Read))
                    {
                        // Write the boundary to the stream
                        byte[] headerBytes = System.Text.Encoding.ASCII.GetBytes("--" + vm_sBoundary + "\r\nContent-Disposition: form-data; name=\"" + vm_sFileName + "\"; filename=\"" + vm_sFileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                        // With a six-character boundary the footer is 14 bytes, and it is counted
                        // in Content-Length together with the part header.
                        byte[] footerBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + vm_sBoundary + "--" + "\r\n");

                        string sByteAuthorization;

                        byte[] auth = Encoding.ASCII.GetBytes(vm_sUserName + ":" + vm_sPassWord);

                        // The same Basic scheme as the GET header builder: Base64 of the ASCII
                        // bytes of "user:password".
                        sByteAuthorization = Convert.ToBase64String(auth);
                        // Write post head
                        byte[] bytesStrPost = Encoding.ASCII.GetBytes(
                        "POST /" + vm_sCmd + " HTTP/1.1\r\n" + "Host: " + vm_sIp + "\r\n" + "Authorization: Basic " + sByteAuthorization + "\r\n" + "Content-Type: multipart/form-data; boundary=" + vm_sBoundary + "\r\n");

                        // Content-Length counts only the multipart body: file + part header +
                        // footer. With boundary "AsCg5y" and name "firmware.pck" the part header
                        // is 130 bytes and the footer 14, so a 1,000,000-byte file gives
                        // "Content-Length: 1000144"; the trailing blank line ends the HTTP
                        // headers.
                        byte[] bytesContentLength = Encoding.ASCII.GetBytes("Content-Length: " + (attachmentSourceStream.Length + headerBytes.Length + footerBytes.Length) + "\r\n\r\n");

                        // Order matters: request line and headers, then Content-Length with the
                        // blank line, then part header, file bytes and footer, which form the
                        // exact byte sequence the device receives.
                        unionMemoryStream.Write(bytesStrPost, 0, bytesStrPost.Length);
                        unionMemoryStream.Write(bytesContentLength, 0, bytesContentLength.Length);

                        unionMemoryStream.Write(headerBytes, 0, headerBytes.Length);
                        // Write file content body
                        byte[] buffer = new byte[64]; // File Write Speed Control
                        int bytesRead = 0;

                        while ((bytesRead = attachmentSourceStream.Read(buffer, 0, 64)) > 0)
                        {
                            unionMemoryStream.Write(buffer, 0, bytesRead);
                        }
                        //Write footer boundary bytes
                        unionMemoryStream.Write(footerBytes, 0, footerBytes.Length);

                        attachmentSourceStream.Close();
                    }
                }
                catch (System.IO.FileNotFoundException)
                {
                    // FileNotFound, DirectoryNotFound, EndOfStream, FileLoad and PathTooLong all
                    // derive from IOException, so they must be caught before it; the compiler
                    // rejects a more specific catch placed after a general one.
                    return new httpResponse
                    {
                        vm_sStatus = "FileNotFoundException",
                        vm_sContent = ""
                    };
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    return new httpResponse
                    {
                        vm_sStatus = "DirectoryNotFoundException",
                        vm_sContent = ""
                    };
                }
                catch (System.IO.EndOfStreamException)
                {
                    return new httpResponse
                    {
                        vm_sStatus = "EndOfStreamException",
                        vm_sContent = ""
                    };
                }
                catch (System.IO.FileLoadException)
                {
                    return new httpResponse
                    {
                        vm_sStatus = "FileLoadException",
                        vm_sContent = ""
                    };
                }
                catch (System.IO.PathTooLongException)
                {
                    return new httpResponse
                    {
                        vm_sStatus = "PathTooLongException",
                        vm_sContent = ""
                    };
                }
                catch (System.IO.IOException)
                {
                    return new httpResponse
                    {
                        vm_sStatus = "IOException",
                        vm_sContent = ""
                    };
                }
                catch (System.Exception)
                {
                    // Catches failures that are not IOException, such as
                    // UnauthorizedAccessException for a denied file or ArgumentException for an
                    // empty path, as "Exception".
                    return new httpResponse
                    {
                        vm_sStatus = "Exception",
                        vm_sContent = ""
                    };
                }

                // Create Streambyte from MemoryStream

                sendStream = unionMemoryStream.ToArray();
                // ## memory Stream是到電腦接收回應時才被清掉, 最後接收回應訊號中, 是Stream都清掉
                unionMemoryStream.Position = 0;
                unionMemoryStream.Close();


                byte[] header_Response;
                int nstatus = 0;
                // The protocol is compared exactly with lowercase "https"; "HTTPS" or any other
                // value goes over plain TCP.
                if (vm_sProtocol == "https")
                {
                    nstatus = m_F_n_SslStreamSendAndReceive(out header_Response, sendStream, vm_sIp, vm_nPort,
                        vm_nSendTimeout, vm_nReceiveTimeout, vm_tReceiveMode);
                }
                else
                {
                    nstatus = m_F_n_TcpSendAndReceive(out header_Response, sendStream, vm_sIp, vm_nPort,
                         vm_nSendTimeout, vm_nReceiveTimeout, vm_tReceiveMode);
                }
                // Any negative helper code turns into the status "error" and does not say which
                // failure happened. Zero goes to parsing, which can still report "illegal" when
                // the bytes are not a usable HTTP reply.
                if (nstatus >= 0)
                {
                    retVal = m_F_t_HttpResponseParsing(header_Response);
                }
                else
                {
                    retVal
                        = new httpResponse
                        {
                            vm_sStatus = "error",
                            vm_sContent = ""
                        };

                    return retVal;
                }
            }


            return retVal;
        }



        // 找到byte array中的特定字樣並回傳起始index
        private static int m_F_n_ByteArrayIndexOf(byte[] vm_bTarget, byte[] vm_bPattern)
        {
            // Returns the first index where the whole pattern starts in the target, or -1 if it
            // never occurs.
            int nPossibleStartIndex = -1; // -1 表示尚未找到, 其餘表示index
            bool FindTarget = true;
            int nCounter;

            // 先取得搜尋的Target index 上限 IndexOpper
            int nSearchEnding = vm_bTarget.Length - vm_bPattern.Length + 1;  // 總長(vm_bTarget.Length) - 我們想找的總長(vm_bPattern.Length)

            for (nCounter = 0; // Start from First item
                 nCounter < nSearchEnding;
                 nCounter++)
            {
                // For every item
                //      discover possible starting Item that have that 
                //      same item with vm_bPattern[0] from vm_bTarget[Nth item]

                // Step 3 , update nPossibleStartIndex info once we find it
                if (vm_bTarget[nCounter] == vm_bPattern[0])
                {
                    // Step 1, check if sequence match failed
                    //      - About Match State
                    FindTarget = true;  // This item is target until we found it not

                    // Step 2, judge if "Target" string type belongs to pattern.
                    for (int nOffset = 0; nOffset < vm_bPattern.Length; nOffset++)
                    {
                        // For all pattern items in vm_bPattern Array .
                        //compare vm_bPattern all item from  vm_bPattern[0]  ~ vm_bPattern[vm_bPattern.Length-1]
                        // with vm_bTarget all item from vm_bTarget[NtCounter] ~  

                        if (vm_bTarget[nCounter + nOffset] != vm_bPattern[nOffset])
                        { // Return MissMatch State and break loop
                            FindTarget = false;
                            break;
                        }
                    }
                    // Stops at the first full match, so later occurrences are ignored.
                    if (FindTarget)
                    {
                        nPossibleStartIndex = nCounter;
                        break;
                    }
                } // updtae info
            }


            return nPossibleStartIndex;
        }

        // 傳回Http header處理
        private static void m_S_HttpResponseHeaderParsing(byte[] vm_bInputData,
            out int vm_nHttpCode, out string vm_nHttpStatus, out string vm_sHttpHeader, out byte[] vm_bBody)
        {

            // 先將所有回傳資料轉成string 
            // 切出header 跟 bodyu
            // header 的部分再用 \r\n切
            // status code 會是 header的第一行

            string header_Endding_Pattern = "\r\n\r\n"; // Pattern : /*\r\n*/, Containing two Unit of "\r\n"
            // Null input gives code -1 and sets every other output to null.
            if (vm_bInputData == null)
            {
                vm_nHttpCode = -1;
                vm_nHttpStatus = null;
                vm_sHttpHeader = null;
                vm_bBody = null;
                return;
            }

            // Input shorter than the four-byte separator cannot hold a header end, so it gets the
            // same all-invalid result.
            if (vm_bInputData.Length < header_Endding_Pattern.Length)
            {
                vm_nHttpCode = -1;
                vm_nHttpStatus = null;
                vm_sHttpHeader = null;
                vm_bBody = null;
                return;
            }

            // ASCII decoding gives one character per byte, with bytes above 127 becoming '?', so
            // character positions in this string match byte positions in the array.
            string inputString = Encoding.ASCII.GetString(vm_bInputData); // Convert Byte Stream to text string.

            // Only the first blank line ends the header; later "\r\n\r\n" sequences stay in the
            // body.
            int nHeaderEndding_Index = inputString.IndexOf(header_Endding_Pattern); // ★ Find the "\r\n\r\n" , Header part 

            /* 
             * Why:
             * Content's Header is processed in two steps.
             * 1. Retrieve Header from vm_bInputData           1.1. byte array => 文字
             *                                                 1.2  Break text to 2 part: Header and body.(Identify text with "\r\n\r\n")
             *                                                 1.3. Return Header
             * 2. Identify Header
             *  - Fast parsing fail when "<html>" in first Item. 
             * 
             *  
            */
            if (nHeaderEndding_Index < 0) // 沒找到"\r\n\r\n" , 搜尋Pattern("<html>") => 原來eHome 系列回傳value會有"<html>" Pattern出現
            {
                /* 
                 * Why: when "\r\n\r\n" not found in http text, Than search "<html>" for rescue
                 * If "<html>" index is "Zero" , Use the vm_bInputData directly.  
                 * 
                 */
                int nHtmlEnding_Index = inputString.IndexOf("<html>");

                // Only data that starts exactly with "<html>" is accepted without a header: the
                // whole input becomes the body, with code 200, status "Ok" and an empty header. If
                // "<html>" is elsewhere or absent, every output is invalid.
                if (nHtmlEnding_Index == 0) // Check default HTML mark("<html>") is at index[0] or not.
                {
                    vm_nHttpCode = 200;

                    vm_nHttpStatus = "Ok";

                    vm_sHttpHeader = "";

                    vm_bBody = vm_bInputData;

                    return;
                }

                // 沒找到header結束囉且不是eHome9000 退出
                vm_nHttpCode = -1;
                vm_nHttpStatus = null;
                vm_sHttpHeader = null;
                vm_bBody = null;
                return;
            }

            // The header text excludes the four separator bytes.
            string htmlHeaderStr = inputString.Substring(0, nHeaderEndding_Index);

            vm_sHttpHeader = htmlHeaderStr;

            byte[] bytesHeaderEndding = Encoding.ASCII.GetBytes(header_Endding_Pattern);
            // The byte search finds the same first separator as the string search, and the body
            // starts four bytes after it. For "HTTP/1.1 200 OK\r\n\r\nhi" (21 bytes) the separator
            // is at 15, so the body length is 21 - 15 - 4 = 2.
            int nBodyStartIndex = m_F_n_ByteArrayIndexOf(vm_bInputData, bytesHeaderEndding);
            int nBodyLen = vm_bInputData.Length - nBodyStartIndex - bytesHeaderEndding.Length;

            vm_bBody = new byte[nBodyLen];

            Array.Copy(vm_bInputData, nBodyStartIndex + bytesHeaderEndding.Length, vm_bBody, 0, nBodyLen);

            /* 確認http 回應開頭有無"HTTP/1.1 或 HTTP/1.0" equal "HTTP/"， 沒有表示這可能<\r\n\r\n><\r\n><HTTP Response Status Code> */
            string strHttpPrefix = htmlHeaderStr.Length < 5 ? htmlHeaderStr : htmlHeaderStr.Substring(0, 5);
            // If the header does not start with "HTTP/", code and status are marked invalid, even
            // though header and body are already set; callers treat the reply as invalid.
            if (strHttpPrefix != "HTTP/")
            {
                vm_nHttpCode = -1;
                vm_nHttpStatus = null;
                return;
            }
            /* 取得http回應header http version 及 狀態碼 */
            string[] retHttpStatusStr = Regex.Split(htmlHeaderStr, "\r\n")[0].Split(new char[] { ' ' }, 3);

            // The first header line is split on spaces into at most three parts, so a reason
            // phrase with spaces stays whole: "HTTP/1.1 404 Not Found" gives "HTTP/1.1", "404" and
            // "Not Found". A status line without a reason phrase has two parts and is rejected.
            if (retHttpStatusStr.Length != 3)
            {
                vm_nHttpCode = -1;
                vm_nHttpStatus = null;
                return;
            }
            int nRetHttpCode = 0;

            // A status code that is not a number, such as "2OO", is rejected.
            if (!int.TryParse(retHttpStatusStr[1], out nRetHttpCode))
            {
                vm_nHttpCode = -1;
                vm_nHttpStatus = null;
                return;
            }

            // A negative parsed code such as "-5" is rejected too, since negative values mean
            // failure for all callers.
            if (nRetHttpCode < 0)
            {
                vm_nHttpCode = -1;
                vm_nHttpStatus = null;
                return;
            }

            vm_nHttpCode = nRetHttpCode;
            // The reason phrase is passed on exactly as the server sent it.
            vm_nHttpStatus = retHttpStatusStr[2];

            return;
        }

        private static void m_F_t_HttpResponseParsingToHeaderAndByteBody(byte[] vm_bData, out string vm_sStatus,
            out byte[] vm_bByteBody)
        {

            if (vm_bData == null) { vm_sStatus = null; vm_bByteBody = null; }

            int nRetHttpCode;
            string retHttpStatus;
            string retHtmlHeader;
            byte[] retHttpBody;

            m_S_HttpResponseHeaderParsing(vm_bData, out nRetHttpCode, out retHttpStatus,
                out retHtmlHeader, out retHttpBody);

            if (nRetHttpCode < 0 || retHttpStatus == null ||
                retHtmlHeader == null || retHttpBody == null)
            {
                vm_sStatus = null;
                vm_bByteBody = null;
            }

            // Maps 200, 401 and 400 to the same fixed strings as m_F_t_HttpResponseParsing and
            // passes any other code's reason phrase through; the body is returned as raw bytes,
            // not decoded text.
            switch (nRetHttpCode)
            {
                case 200:
                    vm_sStatus = "OK";
                    break;
                case 401:
                    vm_sStatus = "Unauthorized";
                    break;
                case 400:
                    vm_sStatus = "BadRequest";
                    break;
                default:
                    vm_sStatus = retHttpStatus;
                    break;
            }
            vm_bByteBody = retHttpBody;
        }

        // html response 切字串 <找html content>字串, 把其他回應header切掉(回應 Status 回傳
        private static httpResponse m_F_t_HttpResponseParsing(byte[] vm_bData)
        {
            string retStatus = "";
            string retByteToString = "";


            // "error" here means no data at all. It differs from "illegal" below, which means
            // bytes arrived but were not a usable HTTP reply.
            if (vm_bData == null)
            {
                return new httpResponse
                {
                    vm_sStatus = "error",
                    vm_sContent = ""
                };
            }

            int nRetHttpCode;
            string strRetHttpStatus;
            string strRetHtmlHeader;
            byte[] bRetHttpBody;

            m_S_HttpResponseHeaderParsing(vm_bData, out nRetHttpCode, out strRetHttpStatus,
                out strRetHtmlHeader, out bRetHttpBody);

            // Any output marked invalid by the parser, including a missing "HTTP/" prefix or an
            // unparsable status line, gives "illegal" with empty content.
            if (nRetHttpCode < 0 || strRetHttpStatus == null
                || strRetHtmlHeader == null || bRetHttpBody == null)
            {
                return new httpResponse
                {
                    vm_sStatus = "illegal",
                    vm_sContent = ""
                };
            }

            // 判斷狀態碼
            switch (nRetHttpCode)
            {
                // Code 200 always becomes "OK", so the "Ok" set by the header-less "<html>" case
                // never reaches the caller.
                case 200:
                    {
                        retStatus = "OK";
                        break;
                    }
                case 401:
                    {
                        retStatus = "Unauthorized";
                        break;
                    }
                case 400:
                    {
                        retStatus = "BadRequest";
                        break;
                    }
                default:
                    {
                        // Other codes return the server's own reason phrase, so a 500 reply
                        // usually gives "Internal Server Error" and a 302 gives "Found".
                        retStatus = strRetHttpStatus;
                        break;
                    }
            }

            // The body is decoded as ASCII, so any byte above 127 appears as '?' in the returned
            // content.
            retByteToString = Encoding.ASCII.GetString(bRetHttpBody);

            return new httpResponse
                {
                    vm_sStatus = retStatus,
                    vm_sContent = retByteToString
                };
        }



        /// <summary>
        /// Tells the socket helpers when to stop reading a reply; it has no effect on the
        /// HttpWebRequest-based methods.
        /// </summary>
        public enum HttpReceiveMode
        {
            /// <summary>
            /// One Read call, returning whatever has arrived after the one-second pause.
            /// </summary>
            HEADER_ONLY,
            /// <summary>
            /// Has no case of its own in the receive switches; it takes the default branch, which
            /// reads until the peer closes the connection.
            /// </summary>
            READ_TO_END,
            /// <summary>
            /// ONCE, TWICE and TRIPLE stop after one, two or three "&lt;/html&gt;" markers are
            /// found in the received data, or earlier if the peer closes.
            /// </summary>
            READ_TO_HTML_ONCE,
            READ_TO_HTML_TWICE,
            READ_TO_HTML_TRIPLE
        }
    }
}
