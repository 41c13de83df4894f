using System;
using System.Collections.Concurrent;
using System.Linq;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;

public class WSProxyCache
{
    public static int CACHE_TIME_OUT { get; set; }
    #region Default Instance
    static WSProxyCache() {
        DefaultInstance = new WSProxyCache();
        CACHE_TIME_OUT = 10;
    }
    public WSProxyCache ()
    {
        this.Requests = new ConcurrentDictionary <string,WSRequestMessage>();
        this.Responses = new ConcurrentDictionary<string, WSResponseMessage>();
    }

    //cache should be one for all single wcf service instances
    public static WSProxyCache DefaultInstance { get; set; }
    #endregion

    public WSRequestMessage this[string messageKey] {
        get {
            return GetRequestObject(messageKey);
        }
        set {
            AddRequestObject(value);
        }
    }
    public ConcurrentDictionary<string, WSRequestMessage> Requests { get; set; }
    private ConcurrentDictionary<string, WSResponseMessage> Responses { get; set; }

    public System.Collections.Generic.IEnumerable <string> RequestMessageKeys {
        get
        {
            return Requests.Keys.AsEnumerable();
        }
    }
    
    /// <summary>
    /// Adds new object message to Requests dictionary. Existing items are replaced and SentTime is set to now.
    /// </summary>
    /// <param name="request"></param>
    public void AddRequestObject(WSRequestMessage request)
    {
        if (request == null)
        {
            throw new ArgumentNullException("request", "parameter cannot be null.");
        }
        
        if (string.IsNullOrEmpty(request.MessageKey))
        {
            throw new ArgumentException("WSRequestMessage must have MessageKey initialized.", "request");
        }

        if (!this.Requests.ContainsKey(request.MessageKey))
        {
            this.Requests.TryAdd(request.MessageKey, request);
        }
        else
        {
            this.Requests[request.MessageKey] = request;
        }
        if (request.SentTime == DateTime.MinValue)
        {
            request.SentTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Adds new object to Responses dictionary based on the MessageKey of the response message. If the response with same
    /// key already exists, it will be replaced by the new response object.
    /// </summary>
    /// <param name="response"></param>
    public void AddResponseObject(WSResponseMessage response)
    {
        if (response == null)
        {
            throw new ArgumentNullException("request", "parameter cannot be null.");
        }

        if (string.IsNullOrEmpty(response.MessageKey))
        {
            throw new ArgumentException("WSRequestMessage must have MessageKey initialized.", "request");
        }

        if (!this.Responses.ContainsKey(response.MessageKey))
        {
            this.Responses.TryAdd(response.MessageKey, response);
        }
        else
        {
            this.Responses[response.MessageKey] = response;
        }
    }

    /// <summary>
    /// Processes Request object and adds it to the cache. Must be used on server to store request messages sent by Clients.
    /// </summary>
    /// <param name="request"></param>
    public void ProcessRequestObject(WSRequestMessage request)
    {
        AddRequestObject(request);
    }

    /// <summary>
    /// Processes Response object and adds it to cache. If the WSResponseMessage is not finished, it will not be added to the cache.
    /// </summary>
    /// <param name="response"></param>
    public void ProcessResponseObject(WSResponseMessage response)
    {
        if (response == null)
        {
            return;
        }
        if (response.IsDone)
        {
            AddResponseObject(response);
        }
    }

    /// <summary>
    /// Get Request object added to the cache by its key
    /// </summary>
    /// <param name="messageKey"></param>
    /// <returns></returns>
    public WSRequestMessage GetRequestObject(string messageKey)
    {
        WSRequestMessage cacheRequest;
        if (!this.Requests.TryGetValue(messageKey, out cacheRequest))
        {
            return null;
        }
        if (DateTime.Now.AddMinutes(-CACHE_TIME_OUT) > cacheRequest.SentTime)
        {
            this.Requests.TryRemove(cacheRequest.MessageKey, out cacheRequest);
            return null;
        }
        return cacheRequest;
    }

    /// <summary>
    /// Get Response object added to the cache by the message key.
    /// </summary>
    /// <param name="messageKey"></param>
    /// <returns></returns>
    public WSResponseMessage GetResponseObject(string messageKey)
    {
        WSResponseMessage cacheResponse;
        if (!this.Responses.TryGetValue(messageKey, out cacheResponse))
        {
            return null;
        }
        if (DateTime.Now.AddMinutes(-CACHE_TIME_OUT) > cacheResponse.ReceivedTime)
        {
            Responses.TryRemove(cacheResponse.MessageKey, out cacheResponse);
            return null;
        }
        return cacheResponse;
    }

    /// <summary>
    /// Get the Response object by its corresponding Request message key
    /// </summary>
    /// <param name="messageKey"></param>
    /// <returns></returns>
    public WSResponseMessage GetResponseForRequest(string messageKey)
    {
        if (!this.Requests.ContainsKey(messageKey))
        {
            return null;
        }
        return this.Responses.Where(response => response.Value.RequestMessage!=null &&
            response.Value.RequestMessage.MessageKey == messageKey).
            Select(response => response.Value).FirstOrDefault();
    }

    /// <summary>
    /// Removes the Request object from the cache.
    /// </summary>
    /// <param name="messageKey"></param>
    /// <returns></returns>
    public WSRequestMessage RemoveRequestObject(string messageKey)
    {
        if (!Requests.ContainsKey(messageKey))
        {
            return null;
        }
        WSRequestMessage removedRequest;
        Requests.TryRemove(messageKey, out removedRequest);
        return removedRequest;
    }

    /// <summary>
    /// Removes the Response object from the cache. It does not remove the related request.
    /// </summary>
    /// <param name="messageKey"></param>
    /// <returns></returns>
    public WSResponseMessage RemoveResponseObject(string messageKey)
    {
        return RemoveResponseObject(messageKey, false);
    }

    /// <summary>
    /// Removes the Response object and optionally also the related Request object from the cache.
    /// </summary>
    /// <param name="messageKey"></param>
    /// <param name="alsoRemoveRequest"></param>
    /// <returns></returns>
    public WSResponseMessage RemoveResponseObject(string messageKey, bool alsoRemoveRequest)
    {
        if (!Responses.ContainsKey(messageKey))
        {
            return null;
        }
        WSResponseMessage response;
        Responses.TryRemove(messageKey, out response);
        if (alsoRemoveRequest && response != null)
        {
            if (response.RequestMessage != null)
            {
                RemoveRequestObject(response.RequestMessage.MessageKey);
            }
        }
        return response;
    }

    public void ClearAll()
    {
        Requests.Clear();
        Responses.Clear();
    }
}
