using System;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using Xunit;

namespace Backend.Tests
{
    public class ProxyCacheTests
    {
        [Fact]
        public void ExpiredRequestsAreDroppedAndFinishedResponsesFoundByRequestKey()
        {
            var cache = new WSProxyCache();
            // Sent one minute past CACHE_TIME_OUT, so AddRequestObject keeps none of it.
            var expired = new WSRequestMessage { SentTime = DateTime.Now.AddMinutes(-WSProxyCache.CACHE_TIME_OUT - 1) };
            cache.AddRequestObject(expired);
            var request = new WSRequestMessage();
            cache[request.MessageKey] = request;
            var unfinished = new WSResponseMessage { RequestMessage = request };
            var response = new WSResponseMessage { RequestMessage = request, IsDone = true, ReceivedTime = DateTime.Now };
            // A response without IsDone is not stored, while the finished one is found through its
            // request's key.
            cache.ProcessResponseObject(unfinished);
            cache.ProcessResponseObject(response);

            Assert.Null(cache.GetRequestObject(expired.MessageKey));
            Assert.DoesNotContain(expired.MessageKey, cache.RequestMessageKeys);
            Assert.Same(request, cache[request.MessageKey]);
            Assert.Null(cache.GetResponseObject(unfinished.MessageKey));
            Assert.Same(response, cache.GetResponseForRequest(request.MessageKey));
        }
    }
}
