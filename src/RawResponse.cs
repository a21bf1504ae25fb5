/*
 * Defines a response to a request and what should be done with it: send it, skip it, or send it
 * and then disconnect the client.
 */
using System;

using System.Net.Sockets;

namespace ServerCommonLibrary
{
    public enum ResponseAction
    {
        Send,       // Just send the packet
        Skip,       // skip sending it
        Disconnect  // Send it and disconnect the client
    }

    public class RawResponse
    {
        public RawResponse(RawRequest req)
        {
            Request = req;
        }

        RawRequest req;
        public RawRequest Request
        {
            get { return req; }
            set { req = value; }
        }
        ResponseAction action;
        public ResponseAction Action
        {
            get { return action; }
            set { action = value; }
        }
        
        byte[] response;
        public byte[] ResponseData
        {
            get { return response; }
            set { response = value; }
        }

        /// <summary>
        /// The base version returns ResponseData unchanged; because it is virtual, subclasses can
        /// build the outgoing bytes in another way.
        /// </summary>
        public virtual byte[] ElaborateData()
        {
            return ResponseData;
        }
    }
}
