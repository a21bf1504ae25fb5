/*
 * Contract for something that sends a built response and is disposable.
 */
using System;

namespace ServerCommonLibrary
{
    public interface IChannelOutput : IDisposable
    {
        void SendResponse(RawResponse response);
    }
}
