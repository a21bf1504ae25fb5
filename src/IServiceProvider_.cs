/*
 * Contract for a disposable provider that is started on a listen port and maps a request to a
 * response.
 */
using System;

namespace ServerCommonLibrary
{
    public interface IServiceProvider_ : IDisposable
    {
        RawResponse GetResponse(RawRequest req);
        void InitProvider(int listenPort);
    }
}
