/*
 * Contract for a disposable service that receives incoming raw requests.
 */
using System;

namespace ServerCommonLibrary
{
    public interface IServiceBase : IDisposable
    {
        void ParseNewRequest(RawRequest request);        
    }
}
