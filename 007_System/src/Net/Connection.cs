namespace System.Net {
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;
    using System.Security.Cryptography.X509Certificates;
    using System.Globalization;

    //
    // Keep-alive and pipelining (the term "multi-request" is used as a synonym
    // for "keep-alive" and "pipelining" and should be replace with those terms
    // when appropriate) make things rather complicated.
    //
    // This class represents a connection to a particular scheme/host/port tuple. As
    // such it encapsulates a socket and the state of that connection.
    //
    // This class is intended to be used by higher level classes (and by that I mean
    // HttpWebRequest) that want to handle multi-request connections for
    // protocols that support such. Currently these protocols include HTTP and SOCKS.
    //
    // It is assumed that those higher level classes have some understanding
    // of the protocol being used to determine the multi-request connection is
    // still in a clean state.
    //

    class Connection : ISslDataTransport {

        // Identifies the type of failure that resulted in the transition to
        // the Closed state.
        enum ConnectFailureType {
            DnsFailure,
            Connecting,
            SSLNegotiation,
            CertValidation
        }

        /// <summary>
        /// Carries the request to the send worker with the first-request flag as it was when the
        /// send was queued.
        /// </summary>
        class SendCallbackInfo {
            public HttpWebRequest m_request;
            public bool m_firstRequest;
        }

        internal Connection NextConnection; //not a property so remoting can optimize this.

        HttpWebRequest m_receivingRequest;
        bool m_hasSender;
        bool m_hasWriter;
        bool m_firstRequest;
        bool m_connectInProgress;
        bool m_receiveInProgress;

        byte[] m_leftoverData;
        int m_offset;
        int m_length;

        ConnectionState m_currentState;
        bool m_secure;
        SslConnectionState m_SslState;
        ConnectFailureType m_connectFailureType;
        Exception m_lastInnerException;

        /// <summary>
        /// Builds a plain connection that shares the service point, endpoint and open socket and
        /// starts Idle. The tunnel request is therefore sent without connecting. m_firstRequest is
        /// true, so a failed send is reported straight to that request.
        /// </summary>
        private Connection(Connection nested) :
            this(nested.m_srvPoint, nested.m_ipEndpoint, false) {
            m_currentState = ConnectionState.Idle;
            m_firstRequest = true;
            m_socket = nested.m_socket;
        }

        #region Constructor and State Machine Stuff

        LinkedQueue m_unsentQueue = new LinkedQueue();

        LinkedQueue m_sentQueue = new LinkedQueue();

        internal ServicePoint m_srvPoint;   // read-only, backlink to associated connection group.
        IPEndPoint m_ipEndpoint;
        Socket m_socket;

        public Connection(ServicePoint sp, IPEndPoint hintEP, bool secure) {
            m_srvPoint = sp;
            m_ipEndpoint = hintEP;
            m_secure = secure;
            m_currentState = ConnectionState.Unconnected;

            // State Machine setup
            k_actions = new StateAction[] {
                new StateAction (actionUnconnected),
                new StateAction (actionConnecting),
                new StateAction (actionConnected),
                new StateAction (actionSending),
                new StateAction (actionRequestSent),
                new StateAction (actionSendIdle),
                new StateAction (actionIdle),
                new StateAction (actionConnectFailed),
                new StateAction (actionClosing),
                new StateAction (actionClosed),
                new StateAction (actionInvalid),
                new StateAction (actionIgnore)
            };

            k_stateMachine = new StateTransition[] {
                new StateTransition (transitionUnconnected),
                new StateTransition (transitionConnecting),
                new StateTransition (transitionConnected),
                new StateTransition (transitionSending),
                new StateTransition (transitionRequestSent),
                new StateTransition (transitionSendIdle),
                new StateTransition (transitionIdle),
                new StateTransition (transitionConnectFailed),
                new StateTransition (transitionClosing),
                new StateTransition (transitionClosed)
            };
        }

        #endregion

        #region State setters

        /// <summary>
        /// Every caller shown holds the lock. Once all flags clear and no reader remains,
        /// ConnectionIdle is raised. Only SendIdle (to Idle) and Closing (to Closed) act on it.
        /// </summary>
        private void connectingState(bool value) {
            m_connectInProgress = value;
            if(isIdle()) {
                processEvent(Event.ConnectionIdle);
            }
        }

        private void sendState(bool value) {
            m_hasSender = value;
            if(isIdle()) {
                processEvent(Event.ConnectionIdle);
            }
        }

        private void writeState(bool value) {
            m_hasWriter = value;
            if(isIdle()) {
                processEvent(Event.ConnectionIdle);
            }
        }

        private void receiveState(bool value) {
            m_receiveInProgress = value;
            if(isIdle()) {
                processEvent(Event.ConnectionIdle);
            }
        }

        private void setReader(HttpWebRequest req) {
            m_receivingRequest = req;
            if(isIdle()) {
                processEvent(Event.ConnectionIdle);
            }
        }

        private bool isIdle() {
            return !m_receiveInProgress && !m_hasWriter && !m_hasSender && !m_connectInProgress && !hasReader();
        }

        #endregion

        #region Asyncronous callback for receiving

        private void startReceiving(object ignored) {
            HttpWebRequest req;
            lock(this) {
                if (hasReader() == false) {
                    return;
                }
                req = m_receivingRequest;
            }

            req.startReceiving(this);
        }

        #endregion

        #region Asyncronous callback for connecting

        Socket doConnect(IPEndPoint ep) {
            Socket socket = new Socket(ep.AddressFamily,
                                       SocketType.Stream,
                                       ProtocolType.Tcp);
            try {
                socket.Connect(ep);
            }
            catch {
                socket.Close();
                throw;
            }

            return socket;
        }

        private void connect(object ignored) {
            m_firstRequest = true;              // HACK
            m_connectFailureType = ConnectFailureType.Connecting;

            Event returnEvent;

            try {
                Socket socket = null;

                //
                // Have site does not support a valid IP address:
                //
                // So, here's what we do.  If we've resolved the name to an IP address,
                // we remember _which_ of the IP addresses worked (call it the hint EP).
                // If at some later stage the IP address returned is no longer usable
                // (eg. refusing to connect / EndConnect throws exception)
                // then we blank out the hint and repeat the process to retrieve
                // a list of IP addresses for this host.
                //
                if (m_ipEndpoint!=null) {
                    // The remembered endpoint is tried first. On failure it is dropped and the
                    // service point is told, so the code below resolves the host again.
                    try {
                        socket = doConnect(m_ipEndpoint);
                    }
                    catch (SocketException) {
                        // There is a hint EP but it no longer works.
                        // Blank out the hint and redo the name to IP
                        // address resolution.
                        m_ipEndpoint = null;
                        m_srvPoint.connectFailed();
                    }
                }

                if (socket==null)
                {
                    IPEndPoint[] localEndPoints;
                    SocketException lastSocketException = null;

                    // The failure type covers resolve so that an exception from it reports
                    // NameResolutionFailure. It is reset afterwards so connect errors report
                    // ConnectFailure.
                    m_connectFailureType = ConnectFailureType.DnsFailure;

                    localEndPoints = m_srvPoint.resolve();

                    m_connectFailureType = ConnectFailureType.Connecting;

                    // The first endpoint that connects becomes the hint and is reported to the
                    // service point. Each failure replaces lastSocketException, so only the last
                    // error is kept.
                    for(int i=0; i < localEndPoints.Length; i++)
                    {
                        try
                        {
                            socket = doConnect(localEndPoints[i]);

                            //
                            // First pair of IP address and port to succeed is remembered,
                            // so we know that next time we want to connect.
                            //
                            m_ipEndpoint = localEndPoints[i];
                            m_srvPoint.connectSucceeds(m_ipEndpoint);
                            if(socket != null) {
                                break;
                            }
                        }
                        catch(SocketException socketException) {
                            lastSocketException = socketException;
                        }
                    }

                    // With no resolved addresses lastSocketException is still null. Throwing null
                    // raises NullReferenceException, which the SystemException handler below turns
                    // into ConnectFails with the Connecting type.
                    if (socket==null) {
                        throw lastSocketException;
                    }
                }

                m_socket = socket;
                returnEvent = Event.ConnectSucceeds;

                // do proxy tunneling when talking to secure site
                if(m_secure && !m_unsentQueue.empty()) {
                    m_connectFailureType = ConnectFailureType.SSLNegotiation;
                    HttpWebRequest req = (HttpWebRequest)m_unsentQueue.peek();
                    if (m_srvPoint.InternalProxyServicePoint) {
                        // The nested Connection starts Idle on this socket, so the tunnel request
                        // goes out without connecting again. GetResponse blocks this pool thread
                        // until the proxy answers. The tunnel's socket then becomes this
                        // connection's socket for the handshake.
                        Connection tunnel = new Connection(this);
                        HttpWebRequest tunnelRequest = new HttpWebRequest(req.Address, req.Proxy, tunnel, req.Timeout);
                        WebResponse tunnelResponse = tunnelRequest.GetResponse();
                        m_socket = tunnel.m_socket;
                        tunnelResponse.Close();
                    }

                    m_connectFailureType = ConnectFailureType.SSLNegotiation;
                    string host = req.Address.Host;

                    // The user may have opted not to verify the certificate, in which case null
                    // will be passed to the certificate validator for the user's code to deal with.
                    // This is as documented but it does mean that we can't tell exactly what the
                    // problem is but presumably that's explicitly that the user doesn't want to hear.
                    //
                    // If they've opted to verify the certificate, we pass the cert on for
                    // verification which may fail and generate WebExceptions with
                    // SecureChannelFailure status.
                    //
                    SslConnectionState.CertificateAcceptor cert = new SslConnectionState.CertificateAcceptor(certValidator);
                    m_SslState = new SslConnectionState(host, this, cert);
                    // certValidator runs inside the handshake. Any exception leaves
                    // m_connectFailureType at the phase last set, SSLNegotiation or
                    // CertValidation.
                    m_SslState.PerformClientHandShake();
                }
            } catch(WebException webException) {
                // actionConnectFailed passes m_lastInnerException as the inner exception of the
                // error given to the request.
                returnEvent = Event.ConnectFails;
                m_lastInnerException = webException;

                //
                // Ensure any response stream created by this internal connect request is closed
                // when returning to the user code.
                //
                HttpWebResponse httpWebResponse = (HttpWebResponse)webException.Response;
                if (httpWebResponse!=null)
                {
                    httpWebResponse.Close();
                }
            } catch(System.Threading.ThreadAbortException) {
                throw;      // Avoid MDA
            } catch(System.StackOverflowException) {
                throw;      // Avoid MDA
            } catch(System.OutOfMemoryException) {
                throw;      // Avoid MDA
            }
            catch(SystemException systemException) {
                returnEvent = Event.ConnectFails;
                m_lastInnerException = systemException;
            }

            // The event is raised while m_connectInProgress is still set. A Closing state entered
            // here therefore cannot reach Closed until connectingState(false) clears the flag and
            // raises ConnectionIdle.
            lock(this) {
                processEvent(returnEvent);
                connectingState(false);
            }
        }

        #endregion

        #region Asyncronous callback for sending
        private void sendRequest(object o) {
            SendCallbackInfo callbackInfo = (SendCallbackInfo)o;
            HttpWebRequest req = callbackInfo.m_request;
            bool needPushback = false;
            byte[] headers = req.getHeaders();
            Event nextEvent;

            try {
                //
                // Test if the socket has been added to our read list, and if so, did a close
                // actually happen, in which case our write socket cannot be valid.
                //
                if (m_socket.Poll(0, SelectMode.SelectRead) && m_socket.Available==0)
                {
                    throw new SocketException();
                }

                // m_sentHeaders is set only after Write returns, and actionRequestSent will not
                // make a request the reader before that.
                Write(headers, 0, headers.Length);

                // POST and PUT have data that needs to follow the headers.  That data will be written here.
                // Other requests (GET, HEAD, etc) should not have any data to send.

                nextEvent = Event.SendSucceeds;

                // Indicate to any threads that have initiated a beginGetRequest that
                // the headers have been written.
                // Setting m_sentHeaders to true will in turn unblock any beginGetRequest thread.
                req.m_sentHeaders = true;
            }
            catch (SocketException socketException) {
                // Only the first request on a fresh connection is taken off the sent queue and
                // failed to its caller here. A later request stays in the sent queue, and once the
                // connection reaches Closed, actionClosed moves it back to the unsent queue so it
                // is sent again on a new connection.
                Close();
                if(callbackInfo.m_firstRequest) {
                    lock(this) {
                        m_sentQueue.removeObject(req);
                    }
                    needPushback = true;
                    m_lastInnerException = socketException;
                }

                nextEvent = Event.SendFails;
            }
            catch (ObjectDisposedException) {
                SocketException socketException = new SocketException();
                Close();
                if(callbackInfo.m_firstRequest) {
                    lock(this) {
                        m_sentQueue.removeObject(req);
                    }
                    needPushback = true;
                    m_lastInnerException = socketException;
                }

                nextEvent = Event.SendFails;
            }

            // sendState(false) comes first. If Close above already moved the state to Closing,
            // clearing the flag can raise ConnectionIdle and finish the close, and the send event
            // that follows is ignored in Closed. In Sending, ConnectionIdle is ignored and the
            // send event decides.
            lock(this) {
                sendState(false);
                processEvent(nextEvent);
            }

            //
            // Important:  This will cause user code to run, so call it only after you've released
            // all the locks you're holding.
            //
            if (needPushback) {
                req.handleError(SR.GetString(73), m_lastInnerException, 0, WebExceptionStatus.SendFailure, this);
            }
        }

        #endregion

        #region Actions

        private void actionUnconnected() {
            // Socket wasn't have been connected and neither the target host nor
            // any "close"ed connections are using it, and no requests pending.
            //
            // If our primary connection is going away then we might find
            // another connection to do this job.
            //
            if (!m_unsentQueue.empty()) {
                processEvent(Event.Pseudo1);
            }
        }

        /// <summary>
        /// Maps exactly one flag. A combination or an unlisted value throws ArgumentException,
        /// which certValidator's handler turns into a rejection. The name-constraint flags all map
        /// to CertINVALIDNAME.
        /// </summary>
        private CertificateProblem CertTrustErrorStatusToCertProblem(CertTrust_ErrorStatus error) {
            switch (error) {
                case CertTrust_ErrorStatus.NoError:
                    return CertificateProblem.OK;
                case CertTrust_ErrorStatus.IsNotTimeValid:
                    return CertificateProblem.CertEXPIRED;
                case CertTrust_ErrorStatus.IsNotTimeNested:
                    return CertificateProblem.CertVALIDITYPERIODNESTING;
                case CertTrust_ErrorStatus.IsRevoked:
                    return CertificateProblem.CertREVOKED;
                case CertTrust_ErrorStatus.IsNotSignatureValid:
                    return CertificateProblem.TrustCERTSIGNATURE;
                case CertTrust_ErrorStatus.IsNotValidForUsage:
                    return CertificateProblem.CertWRONG_USAGE;
                case CertTrust_ErrorStatus.IsUntrustedRoot:
                    return CertificateProblem.CertUNTRUSTEDROOT;
                case CertTrust_ErrorStatus.RevocationStatusUnknown:
                    return CertificateProblem.CryptNOREVOCATIONCHECK;
                case CertTrust_ErrorStatus.IsCyclic:
                    return CertificateProblem.CertCHAINING;
                case CertTrust_ErrorStatus.InvalidExtension:
                    return CertificateProblem.CertCRITICAL;
                case CertTrust_ErrorStatus.InvalidPolicyConstraints:
                    return CertificateProblem.CertINVALIDPOLICY;
                case CertTrust_ErrorStatus.InvalidBasicConstraints:
                    return CertificateProblem.TrustBASICCONSTRAINTS;
                case CertTrust_ErrorStatus.InvalidNameConstraints:
                    return CertificateProblem.CertINVALIDNAME;
                case CertTrust_ErrorStatus.HasNotSupportesNameConstraint:
                    return CertificateProblem.CertINVALIDNAME;
                case CertTrust_ErrorStatus.HasNotDefinedNameConstraint:
                    return CertificateProblem.CertINVALIDNAME;
                case CertTrust_ErrorStatus.HasNotPermittedNameConstraint:
                    return CertificateProblem.CertINVALIDNAME;
                case CertTrust_ErrorStatus.HasExcludedNameConstraint:
                    return CertificateProblem.CertINVALIDNAME;
                case CertTrust_ErrorStatus.IsPartialChain:
                    return CertificateProblem.CertCHAINING;
                case CertTrust_ErrorStatus.CTLIsNotTimeValid:
                    return CertificateProblem.CertEXPIRED;
                case CertTrust_ErrorStatus.CTLIsNotSignatureValid:
                    return CertificateProblem.TrustCERTSIGNATURE;
                case CertTrust_ErrorStatus.CTLIsNotValidForUsage:
                    return CertificateProblem.CertWRONG_USAGE;
                case CertTrust_ErrorStatus.IsOfflineRevocation:
                    return CertificateProblem.CryptREVOCATIONOFFLINE;
                case CertTrust_ErrorStatus.NoIssuanceChainPolicy:
                    return CertificateProblem.CertINVALIDPOLICY;
                default:
                    throw new ArgumentException();
            }
        }

        private bool CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus error, X509Certificate x509, HttpWebRequest req, ServicePoint sp, ICertificatePolicy policy) {
            return policy.CheckValidationResult(sp, x509, req, (int)CertTrustErrorStatusToCertProblem(error));
        }

        private X509Certificate CreateCertificate(byte[] certData) {
            try {
                return new X509Certificate(certData);
            }
            catch (Exception e) {
                if (e is ThreadAbortException || e is StackOverflowException || e is OutOfMemoryException) {
                    throw;
                }

                m_lastInnerException = e;
                return null;
                    }
                }

        /// <summary>
        /// Returns true to accept the server certificate during the handshake. The failure type is
        /// set first so a rejection reports TrustFailure. Each flagged problem goes to the policy
        /// on its own, in the order below, and the first refusal rejects. Passing every check still
        /// needs the final OK call to return true. Any exception other than the three fatal ones
        /// rejects and is kept as the inner exception.
        /// </summary>
        private bool certValidator(byte[] certData, CertTrust_ErrorStatus errors) {
            try {
                m_connectFailureType = ConnectFailureType.CertValidation;
                HttpWebRequest req = (HttpWebRequest)m_unsentQueue.peek();
                if (req==null) {
                    return false;
                }
                // The service point is looked up with no proxy, so the policy sees the target
                // host's service point even when this connection runs through a proxy.
                ServicePoint sp = ServicePointManager.FindServicePoint(req.Address, (IWebProxy)null);
                ICertificatePolicy policy = ServicePointManager.CertificatePolicy;

                //
                // If the user opted not to verify, then no attempt should
                // be made to construct a certificate object
                //
                if (certData == null) {
                    return policy.CheckValidationResult(sp, null, req, unchecked((int)0x800B0108));
                }

                X509Certificate x509 = CreateCertificate(certData);
                if (x509 == null) {
                    // A certificate that fails to parse reaches the policy as null with the same
                    // fixed code as the unverified case above.
                    return policy.CheckValidationResult(sp, x509, req, unchecked((int)0x800B0108));
                }

                // Stored on the service point before any check, so it is kept even when validation
                // rejects it.
                sp.m_serverCertificate = x509;

                if (errors == CertTrust_ErrorStatus.NoError) {
                    // The whole subject name is compared to "CN=" plus the host, ignoring case.
                    // For host "srv" only the subject "CN=srv" matches. Any further name parts
                    // count as a mismatch and go to the policy as CertCN_NO_MATCH.
                    if (String.Compare("CN=" + sp.Address.Host, x509.GetName(), StringComparison.OrdinalIgnoreCase) != 0) {
                        // Wrong Host Name
                        if (!policy.CheckValidationResult(sp, x509, req, (int)CertificateProblem.CertCN_NO_MATCH)) {
                            return false;
                        }
                    }
                    // OK to go... Policy says so.
                    return policy.CheckValidationResult(sp, x509, req, (int)CertificateProblem.OK);
                } else {
                    if ((errors & CertTrust_ErrorStatus.IsUntrustedRoot) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.IsUntrustedRoot, x509, req, sp, policy)) {
                            return false;
                        }
                    }
                    if ((errors & CertTrust_ErrorStatus.IsPartialChain) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.IsPartialChain, x509, req, sp, policy)) {
                            return false;
                        }
                    }
                    if(String.Compare("CN=" + sp.Address.Host, x509.GetName(), StringComparison.OrdinalIgnoreCase) != 0) {
                        // Wrong Host Name
                        if (!policy.CheckValidationResult(sp, x509, req, (int)CertificateProblem.CertCN_NO_MATCH)) {
                            return false;
                        }
                    }

                    if ((errors & CertTrust_ErrorStatus.IsNotValidForUsage) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.IsNotValidForUsage, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    if ((errors & CertTrust_ErrorStatus.CTLIsNotValidForUsage) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.CTLIsNotValidForUsage, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    if ((errors & CertTrust_ErrorStatus.IsNotSignatureValid) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.IsNotSignatureValid, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    if ((errors & CertTrust_ErrorStatus.CTLIsNotSignatureValid) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.CTLIsNotSignatureValid, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    if ((errors & CertTrust_ErrorStatus.IsCyclic) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.IsCyclic, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    if ((errors & CertTrust_ErrorStatus.IsNotTimeValid) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.IsNotTimeValid, x509, req, sp, policy)) {
                            return false;
                        }
                    }
                    if ((errors & CertTrust_ErrorStatus.CTLIsNotTimeValid) != 0) {
                        if (!CheckCertErrorAgainstPolicy(CertTrust_ErrorStatus.CTLIsNotTimeValid, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    if ((errors & CertTrust_ErrorStatus.IsNotTimeNested) != 0) {
                        if (!CheckCertErrorAgainstPolicy(errors & CertTrust_ErrorStatus.IsNotTimeNested, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    CertTrust_ErrorStatus[] otherErrors = {
                        CertTrust_ErrorStatus.IsRevoked,
                        CertTrust_ErrorStatus.InvalidBasicConstraints,
                        CertTrust_ErrorStatus.RevocationStatusUnknown,
                        CertTrust_ErrorStatus.InvalidNameConstraints,
                        CertTrust_ErrorStatus.HasNotSupportesNameConstraint,
                        CertTrust_ErrorStatus.HasNotDefinedNameConstraint,
                        CertTrust_ErrorStatus.HasNotPermittedNameConstraint,
                        CertTrust_ErrorStatus.HasExcludedNameConstraint
                    };
                    foreach (CertTrust_ErrorStatus flag in otherErrors) {
                        if ((errors & flag) != 0 && !CheckCertErrorAgainstPolicy(flag, x509, req, sp, policy)) {
                            return false;
                        }
                    }

                    // The following section is required as the OS seems to have problems parsing the date in some cases.
                    // Specifically, it has issues with dates that have a single digit for the day.
                    // This is only run on Windows CE.
                    if (Environment.OSVersion.Platform == PlatformID.WinCE && Environment.OSVersion.Version.Major <= 4) {
                        // Dates are parsed with the current culture. A date outside the validity
                        // window is offered to the policy as CertEXPIRED even when no time flag
                        // was set.
                        DateTime expiration = DateTime.Parse(x509.GetExpirationDateString(), DateTimeFormatInfo.CurrentInfo);
                        DateTime effective = DateTime.Parse(x509.GetEffectiveDateString(), DateTimeFormatInfo.CurrentInfo);
                        DateTime now = DateTime.Now;
                        if(expiration < now || now < effective) {
                            if (!policy.CheckValidationResult(sp, x509, req, (int)CertificateProblem.CertEXPIRED)) {
                                return false;
                            }
                        }
                    }
                    return policy.CheckValidationResult(sp, x509, req, (int)CertificateProblem.OK);
                }               
            } catch (Exception exception) {
                if ((exception is ThreadAbortException) || (exception is StackOverflowException) || (exception is OutOfMemoryException)) {
                    throw;
                }

                m_lastInnerException = exception;
                return false;
            }
        }

        private void actionConnecting() {
            try {
                // How could it happen that some other traffic was received
                // after we closed this connection?  RFC 2616 section 8.1.4
                // allows for the possibility but I don't know of any servers
                // that would try to be so cool.  Regardless, we can't wait
                // for those bytes because someone is knocking at the door.
                // This means those bytes might be interpreted as a part of
                // the HTTP header.  I don't know of any server that would
                // ever send extra bytes.
                m_leftoverData = null;
                m_offset = 0;
                m_length = 0;


                // The flag is set before queuing so the connection is not treated as idle while
                // the worker runs.
                connectingState(true);
                m_connectFailureType = ConnectFailureType.Connecting;
                bool synchronousResult = ThreadPool.QueueUserWorkItem(new WaitCallback(connect));
                // A refused work item is handled like a failed connect with an out-of-memory inner
                // exception, which fails the head request.
                if (!synchronousResult) {
                    connectingState(false);
                    m_lastInnerException = new OutOfMemoryException(SR.GetString(67));
                    processEvent(Event.ConnectFails);
                }
            } catch(SystemException exception) {
                if ((exception is ThreadAbortException) || (exception is StackOverflowException) || (exception is OutOfMemoryException)) {
                    throw;
                }

                m_lastInnerException = exception;
                processEvent(Event.ConnectFails);
            }
        }

        private void actionConnected() {
            Event newEvent;
            // A connection with nothing queued goes straight to Closing (Pseudo2).
            if(m_unsentQueue.empty()) {
                newEvent = Event.Pseudo2;
            }
            else {
                newEvent = Event.Pseudo1;
            }

            processEvent(newEvent);
        }

        private void actionSending() {
            SendCallbackInfo callbackInfo = new SendCallbackInfo();
            callbackInfo.m_request = (HttpWebRequest)m_unsentQueue.peek();
            // The request moves to the sent queue before the worker is queued, so QueueLength and
            // canSend count it from now on. If queuing fails, it stays there and the SendFails
            // path hands it to actionClosed.
            m_unsentQueue.dequeue();
            m_sentQueue.enqueue(callbackInfo.m_request);
            sendState(true);
            // The flag is captured for each send because m_firstRequest is cleared on the next
            // line, before the worker runs. Only the send queued first after a connect sees true.
            callbackInfo.m_firstRequest = m_firstRequest;
            m_firstRequest = false;             // HACK.  Who knows what will break if I
                                                // initiate the write request but delay the results...
            bool synchronousResult = ThreadPool.QueueUserWorkItem(new WaitCallback(sendRequest),
                                                                  callbackInfo,
                                                                  true);

            // Sent means it was successfully enqueued.
            if(!synchronousResult) {
                sendState(false);
                m_lastInnerException = new OutOfMemoryException(SR.GetString(67));
                processEvent(Event.SendFails);
            }
        }

        private void actionRequestSent() {
            HttpWebRequest newReader = null;

            Event newEvent;

            // Responses come back in send order, so only the head of the sent queue can become the
            // reader, and only after its headers were written. Aborted requests are dropped
            // without reading. An aborted POST closes the connection instead.
            while(!hasReader() && !m_sentQueue.empty() &&
                  (newReader = (HttpWebRequest)m_sentQueue.peek()).m_sentHeaders) {
                m_sentQueue.dequeue();

                if(!newReader.Aborted) {
                    setReader(newReader);

                    bool synchronousResult = ThreadPool.QueueUserWorkItem(new WaitCallback(startReceiving));
                    if(!synchronousResult) {
                        Close();
                        m_receivingRequest.handleError(SR.GetString(67), null, 0,
                                                       WebExceptionStatus.ReceiveFailure, this);
                        setReader(null);
                        return;
                    }
                    break;
                }
                else if(newReader.Method == "POST") {
                    Close();
                    return;
                }
            }

            // canSend gives Pseudo3, which sends the next request while this one is read. A reader
            // with nothing sendable gives Pseudo1, which moves to SendIdle. With neither, Pseudo2
            // moves to Idle.
            if(!canSend()) {
                if(hasReader()) {
                    newEvent = Event.Pseudo1;
                }
                else {
                    newEvent = Event.Pseudo2;
                }
            }
            else {
                newEvent = Event.Pseudo3;
            }

            processEvent(newEvent);
        }

        private void actionSendIdle() {
            if(isIdle()) {
                processEvent(Event.ConnectionIdle);
            }
        }

        private void actionIdle() {
            if(canSend()) {
                processEvent(Event.Pseudo1);
            }
        }

        /// <summary>
        /// Only the head request, the one the connect served, is failed. Close raises CloseCalled,
        /// which ConnectFailed ignores, so the state holds until Pseudo1 retries the next request
        /// or Pseudo2 leaves it Unconnected.
        /// </summary>
        private void actionConnectFailed() {
            HttpWebRequest req = (HttpWebRequest)m_unsentQueue.peek();
            m_unsentQueue.dequeue();
            Close();

            WebExceptionStatus status;
            int errorMessage;
            // The status follows the phase recorded in connect or certValidator. For example, a
            // handshake rejected with CertValidation gives TrustFailure and message 75.
            switch(m_connectFailureType) {
                case ConnectFailureType.DnsFailure:
                    errorMessage = 71;
                    status = WebExceptionStatus.NameResolutionFailure;
                    break;
                case ConnectFailureType.Connecting:
                    errorMessage = 72;
                    status = WebExceptionStatus.ConnectFailure;
                    break;
                case ConnectFailureType.SSLNegotiation:
                    errorMessage = 74;
                    status = WebExceptionStatus.SecureChannelFailure;
                    break;
                case ConnectFailureType.CertValidation:
                    errorMessage = 75;
                    status = WebExceptionStatus.TrustFailure;
                    break;
                default:
                    errorMessage = 72;
                    status = WebExceptionStatus.ConnectFailure;
                    break;
            }

            req.handleError(SR.GetString(errorMessage), m_lastInnerException, 0, status, this);
            if(m_unsentQueue.empty()) {
                processEvent(Event.Pseudo2);
            }
            else {
                processEvent(Event.Pseudo1);
            }
        }

        private void actionClosing() {
            if(isIdle()) {
                processEvent(Event.ConnectionIdle);
            }
        }

        /// <summary>
        /// Runs once nothing is in progress. Requests that were sent but never answered go back in
        /// front of the unsent ones, keeping their order, with m_sentHeaders cleared so
        /// actionRequestSent cannot pick them as readers before they are resent. A non-empty queue
        /// then reconnects (Pseudo1); an empty one goes to Unconnected (Pseudo2).
        /// </summary>
        private void actionClosed() {
            // Sent but not responded to requests are now requests we know are
            // unsent.
            LinkedQueue newSendQueue = new LinkedQueue();
            while(!m_sentQueue.empty()) {
                HttpWebRequest req = (HttpWebRequest)m_sentQueue.peek();
                req.m_sentHeaders = false;
                newSendQueue.enqueue(req);
                m_sentQueue.dequeue();
            }
            newSendQueue.concat(m_unsentQueue);
            m_unsentQueue = newSendQueue;

            if(m_unsentQueue.empty()) {
                processEvent(Event.Pseudo2);
            }
            else {
                processEvent(Event.Pseudo1);
            }
        }

        private void actionInvalid() {
        }

        private void actionIgnore() {
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// All transitions run under this lock. Monitor is reentrant, so actions that raise further
        /// events on the same thread do not block.
        /// </summary>
        private void processEvent(Event e) {
            lock(this) {
                k_stateMachine[(int)m_currentState](e);
            }
        }

        internal void submitRequest(HttpWebRequest request) {
            lock(this) {
                m_unsentQueue.enqueue(request);
                processEvent(Event.RequestAdded);
                m_srvPoint.updateIdleTime();
            }
        }

        internal void Close() {
            //
            // We need to be able to call close from various places (e.g. exceptions
            // nested deep in TLS processing), so while this may look unnecessary
            // (all private methods call lock(this)) we need to have it on the method
            // as well to avoid trying to close a connection while processing an event.
            //
            lock(this) {
                if(m_socket!=null) {
                    m_socket.Close();
                }
                if(m_SslState!=null) {
                    m_SslState.Dispose();
                }
                processEvent(Event.CloseCalled);
            }
        }

        /// <summary>
        /// Takes no lock and raises no event. The pending Read, Write or send then fails, and those
        /// paths update the state.
        /// </summary>
        internal void abort(HttpWebRequest req) {
            if(m_socket!=null) {
                m_socket.Close();
            }
            if(m_SslState!=null) {
                m_SslState.Dispose();
            }
        }

        /// <summary>
        /// In Closing, setReader(null) checks idleness so the close can finish. Otherwise the
        /// reader is cleared without that check, and RequestCompleted re-runs actionRequestSent,
        /// which picks the next reader or send.
        /// </summary>
        internal void finishedReceivingRequest(bool shouldClose) {
            lock(this) {
                if(shouldClose) {
                    Close();
                }

                if(m_currentState == ConnectionState.Closing) {
                    // remove the reader from this connection...
                    setReader(null);
                }
                else {
                    m_receivingRequest = null;
                    processEvent(Event.RequestCompleted);
                }
            }
        }
        private enum Event {
            RequestAdded,
            RequestCompleted,
            ConnectSucceeds,
            ConnectFails,
            SendSucceeds,
            SendFails,
            CloseCalled,
            ConnectionIdle,
            ConnectionRemoved,
            Pseudo1,
            Pseudo2,
            Pseudo3,
            Invalid,
        }
        #endregion

        #region State Machine

        /// <summary>
        /// The ordinals index k_actions and k_stateMachine, so the order must match the
        /// constructor's arrays.
        /// </summary>
        private enum ConnectionState {
            Unconnected,
            Connecting,
            Connected,
            Sending,
            RequestSent,
            SendIdle,
            Idle,
            ConnectFailed,
            Closing,
            Closed,
            Invalid,
            Ignore
        }

        private delegate void StateAction();
        private delegate void StateTransition(Event e);

        StateAction[] k_actions;
        StateTransition[] k_stateMachine;
        #endregion

        #region Implement the ISslDataTransport interface

        /// <summary>
        /// Poll with -1 blocks until the socket is readable, and Receive then returns 0 once the
        /// peer has closed. ObjectDisposedException is mapped so callers only have to handle
        /// SocketException.
        /// </summary>
        int ISslDataTransport.Receive(byte[] buffer) {
            try {
                // Unlike the familiar Receive method, this method will block
                // until some data is available and return all that is available
                // in the Socket buffer.
                // NOTE: Poll with "-1" means infinite wait
                if (m_socket.Poll(-1, SelectMode.SelectRead)) {
                    return m_socket.Receive(buffer, SocketFlags.None);
                }
                else {
                    // EOF occured, and the caller accounts for a 0 value returned.
                    throw new SocketException(10053);
                }
            }
            catch (Exception exception) {
                //
                // When the socket is disposed the API initializes 
                // member data thusly causes the exception thrown.
                // An ObjectDisposedException would likely be more helpful.
                //
                if (exception is ObjectDisposedException)
                    exception = new SocketException(10038);

                throw exception;
            }
        }

        int ISslDataTransport.Receive(byte[] buffer, int offset, int size) {
            try {
                // Unlike the familiar Receive method, this method will block
                // until some data is available and return all that is available
                // in the Socket buffer.
                // NOTE: Poll with "-1" means infinite wait
                if (m_socket.Poll(-1, SelectMode.SelectRead)) {
                    return m_socket.Receive(buffer, offset, size, SocketFlags.None);
                }
                else {
                    // EOF occured, and the caller accounts for a 0 value returned.
                    throw new SocketException(10053);
                }
            }
            catch (Exception exception) {
                //
                // When the socket is disposed the API initializes 
                // member data thusly causes the exception thrown.
                // An ObjectDisposedException would likely be more helpful.
                //
                if (exception is ObjectDisposedException)
                    exception = new SocketException(10038);

                throw exception;
            }
        }

        int ISslDataTransport.Send(byte[] buffer) {
            try {
                return m_socket.Send(buffer, SocketFlags.None);
            }
            catch (Exception exception) {
                //
                // When the socket is disposed the API initializes 
                // member data thusly causes the exception thrown.
                // An ObjectDisposedException would likely be more helpful.
                //
                if (exception is ObjectDisposedException)
                    exception = new SocketException(10038);

                throw exception;
            }
        }

        int ISslDataTransport.Send(byte[] buffer, int offset, int size) {
            try {
                return m_socket.Send(buffer, offset, size, SocketFlags.None);
            }
            catch (Exception exception) {
                //
                // When the socket is disposed the API initializes 
                // member data thusly causes the exception thrown.
                // An ObjectDisposedException would likely be more helpful.
                //
                if (exception is ObjectDisposedException)
                    exception = new SocketException(10038);

                throw exception;
            }
        }

        /// <summary>
        /// Closing the socket is left to Close and abort.
        /// </summary>
        void ISslDataTransport.ShutDown() {
            return;
        }
        #endregion

        #region Stream-like interface

        /// <summary>
        /// Bytes stored by setLeftoverData are served first, and the socket or TLS layer is read
        /// only when none remain. A return of 0 means the peer closed.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            int retval = 0;
            // Because of the SSL encoding, the caller may have read more bytes
            // off the Socket buffer than it has returned from calls to Read.
            // Look in that place first.
            //
            // The caller *must* order simultaneous Read calls
            // Another thread may read off bytes after we check so check m_length
            // first.
            Monitor.Enter(this);

            // Example: with 10 bytes left and count 4, 4 are copied, m_offset grows by 4 and
            // m_length drops to 6.
            if (m_length > 0)
            {
                int count_local = count;
                if (count_local > m_length)
                {
                    count_local = m_length;
                }
                Buffer.BlockCopy(m_leftoverData, m_offset, buffer, offset, count_local);
                m_length -= count_local;
                m_offset += count_local;

                retval = count_local;
            }
            else
            {
                // The flag is set before the lock is released, so a Closing state cannot reach
                // Closed during the blocking read. Releasing the lock lets other threads queue
                // requests or call Close meanwhile.
                receiveState(true);

                Monitor.Exit(this);
                try
                {
                    if (m_secure)
                    {
                        retval = m_SslState.Read(buffer, offset, count);
                    }
                    else
                    {
                        // Unlike the familiar Receive method, this method will block
                        // until some data is available and return all that is available
                        // in the Socket buffer.
                        // NOTE: Poll with "-1" means infinite wait
                        if (m_socket.Poll(-1, SelectMode.SelectRead))
                        {
                            retval = m_socket.Receive(buffer, offset, count, SocketFlags.None);
                        }
                        else
                        {
                            // EOF occured, and the caller accounts for a 0 value returned.
                            throw new SocketException(10053);
                        }
                    }
                }
                catch (Exception exception)
                {
                    //
                    // When the socket is disposed the API initializes 
                    // member data thusly causes the exception thrown.
                    // An ObjectDisposedException would likely be more helpful.
                    //
                    if (exception is ObjectDisposedException)
                        exception = new SocketException(10038);

                    // The lock was released before the read, so it is taken again to clear the
                    // flag.
                    lock (this)
                    {
                        receiveState(false);
                    }

                    throw exception;
                }

                Monitor.Enter(this);

                receiveState(false);
            }

            Monitor.Exit(this);

            return retval;
        }

        /// <summary>
        /// The flag is set under the lock, but the I/O runs without it so Close can proceed
        /// meanwhile. The flag is cleared on both paths, which may raise ConnectionIdle.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            lock(this) {
                writeState(true);
            }

            try {
                if(m_secure) {
                    m_SslState.Write(buffer, offset, count);
                }
                else {
                    m_socket.Send(buffer, offset, count, SocketFlags.None);
                }
            }
            catch (Exception exception) {
                //
                // When the socket is disposed the API initializes 
                // member data thusly causes the exception thrown.
                // An ObjectDisposedException would likely be more helpful.
                //
                if (exception is ObjectDisposedException)
                    exception = new SocketException(10038);

                lock(this) {
                    writeState(false);
                }

                throw exception;
            }

            lock(this) {
                writeState(false);
            }

        }
        #endregion
        /// <summary>
        /// Counts unsent, sent and the request being read. For example, 2 unsent, 1 sent and a
        /// reader give 4.
        /// </summary>
        internal int QueueLength
        {
            get
            {
                int queueLength;

                lock(this) {
                    queueLength = m_unsentQueue.Length + m_sentQueue.Length;
                    if(hasReader()) {
                        queueLength++;
                    }
                }
                return queueLength;
            }
        }

        /// <summary>
        /// Takes no lock. Leftover bytes count as pending even when the socket has nothing
        /// available.
        /// </summary>
        internal bool isDataPending()
        {
            if (m_length>0) {
                return true;
            } else {
                return (m_socket.Available>0);
            }
        }

        /// <summary>
        /// Sending is allowed only with unsent requests, and either nothing in flight or pipelining
        /// on both sides. For example, a pipelined reader and a pipelined unsent head give true.
        /// The last request sent or being read having both KeepAlive and NtlmKeepAlive false gives
        /// false.
        /// </summary>
        private bool canSend() {
            if(m_unsentQueue.empty()) {
                return false;
            }

            // Third condition, no reader, no requests sent, but unsent requests available.
            if(!hasReader() && m_sentQueue.empty()) {
                return true;
            }

            // Possibilities: sent queue not empty, we have a reader.

            // If the last active request in the connection wants to maintain unrestricted use of
            // the connection then we can't do any pipelining on it.
            HttpWebRequest lastActiveRequest = null;
            if(!m_sentQueue.empty()) {
                lastActiveRequest = (HttpWebRequest)m_sentQueue.last();
            }
            else if(hasReader()) {
                lastActiveRequest = m_receivingRequest;
            }
            if(lastActiveRequest != null) {
                if(!lastActiveRequest.KeepAlive &&
                   !lastActiveRequest.NtlmKeepAlive) {
                    return false;
                }
            }

            HttpWebRequest scanReq;

            scanReq = (HttpWebRequest)m_unsentQueue.peek();
            if(scanReq.Pipelined) {
                if(hasReader() && m_receivingRequest.Pipelined) {
                    return true;
                }
                if(!m_sentQueue.empty() && ((HttpWebRequest)m_sentQueue.peek()).Pipelined) {
                    return true;
                }
            }
            return false;
        }

        private bool hasReader() {
            return m_receivingRequest != null;
        }

        /// <summary>
        /// A zero length leaves any earlier leftover window in place.
        /// </summary>
        internal void setLeftoverData(byte[] leftoverData, int offset, int length) {
            if (length>0) {
                m_leftoverData = leftoverData;
                m_offset = offset;
                m_length = length;
            }
        }

        /// <summary>
        /// The state is stored before its action runs because actions raise further events, and
        /// processEvent dispatches those on m_currentState. The reentrant lock lets this recursion
        /// run on one thread.
        /// </summary>
        private void changeState(ConnectionState state) {
            m_currentState = state;
            k_actions[(int) state].Invoke();
        }

        private void transitionUnconnected(Event e) {
            switch(e) {
                case Event.RequestAdded:
                    changeState(ConnectionState.Connecting);
                    break;
                case Event.Pseudo1:
                    changeState(ConnectionState.Connecting);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// CloseCalled moves to Closing while the worker still runs. The worker's later
        /// ConnectSucceeds or ConnectFails is then ignored there.
        /// </summary>
        private void transitionConnecting(Event e) {
            switch(e) {
                case Event.ConnectSucceeds:
                    changeState(ConnectionState.Connected);
                    break;
                case Event.ConnectFails:
                    changeState(ConnectionState.ConnectFailed);
                    break;
                case Event.CloseCalled:
                    changeState(ConnectionState.Closing);
                    break;
                case Event.SendSucceeds:
                case Event.SendFails:
                default:
                    return;
            }
        }

        private void transitionConnected(Event e) {
            switch(e) {
                case Event.CloseCalled:
                    changeState(ConnectionState.Closing);
                    break;
                case Event.Pseudo1:
                    changeState(ConnectionState.Sending);
                    break;
                case Event.Pseudo2:
                    changeState(ConnectionState.Closing);
                    break;
                case Event.ConnectionIdle:
                case Event.ConnectionRemoved:
                default:
                    return;
            }
        }

        private void transitionSending(Event e) {
            switch(e) {
                case Event.SendSucceeds:
                    changeState(ConnectionState.RequestSent);
                    break;
                case Event.SendFails:
                case Event.CloseCalled:
                    changeState(ConnectionState.Closing);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// RequestCompleted re-enters RequestSent so its action runs again for the next reader.
        /// </summary>
        private void transitionRequestSent(Event e) {
            switch(e) {
                case Event.RequestCompleted:
                    changeState(ConnectionState.RequestSent);
                    break;
                case Event.CloseCalled:
                    changeState(ConnectionState.Closing);
                    break;
                case Event.Pseudo1:
                    changeState(ConnectionState.SendIdle);
                    break;
                case Event.Pseudo2:
                    changeState(ConnectionState.Idle);
                    break;
                case Event.Pseudo3:
                    changeState(ConnectionState.Sending);
                    break;
                case Event.ConnectionIdle:
                case Event.ConnectionRemoved:
                default:
                    return;
            }
        }

        private void transitionSendIdle(Event e) {
            switch(e) {
                case Event.RequestAdded:
                case Event.RequestCompleted:
                    changeState(ConnectionState.RequestSent);
                    break;
                case Event.CloseCalled:
                    changeState(ConnectionState.Closing);
                    break;
                case Event.ConnectionIdle:
                    changeState(ConnectionState.Idle);
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// New work goes through RequestSent so canSend decides whether it is sent now.
        /// </summary>
        private void transitionIdle(Event e) {
            switch(e) {
                case Event.RequestAdded:
                    changeState(ConnectionState.RequestSent);
                    break;
                case Event.CloseCalled:
                    changeState(ConnectionState.Closing);
                    break;
                case Event.Pseudo1:
                    changeState(ConnectionState.RequestSent);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// CloseCalled is ignored here so actionConnectFailed can call Close without leaving this
        /// state.
        /// </summary>
        private void transitionConnectFailed(Event e) {
            switch(e) {
                case Event.Pseudo1:
                    changeState(ConnectionState.Connecting);
                    break;
                case Event.Pseudo2:
                    changeState(ConnectionState.Unconnected);
                    break;
                case Event.CloseCalled:
                case Event.ConnectionIdle:
                case Event.ConnectionRemoved:
                default:
                    return;
            }
        }

        /// <summary>
        /// Closing leaves only on ConnectionIdle, which needs every in-progress flag and the reader
        /// cleared.
        /// </summary>
        private void transitionClosing(Event e) {
            switch(e) {
                case Event.ConnectionIdle:
                    changeState(ConnectionState.Closed);
                    break;
                default:
                    return;
            }
        }

        private void transitionClosed(Event e) {
            switch(e) {
                case Event.Pseudo1:
                    changeState(ConnectionState.Connecting);
                    break;
                case Event.Pseudo2:
                    changeState(ConnectionState.Unconnected);
                    break;
                default:
                    return;
            }
        }
    }
}
