// Stand-in for the BestHTTP SDK: requests go out through HttpClient with their form fields, and
// the callback runs on the frame loop, with a null response when the request fails. Not the SDK's code.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using UnityEngine;

namespace BestHTTP
{
    /// <summary>
    /// Only Get and Post here; the SDK's HTTPMethods also has Put, Delete and other verbs.
    /// </summary>
    public enum HTTPMethods { Get, Post }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPRequest
    {
        /// <summary>
        /// One 20-second limit covers each whole exchange; the SDK defaults to 20 seconds to
        /// connect and 60 for the request.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly HTTPMethods method;
        readonly OnRequestFinishedDelegate callback;
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public Uri Uri { get; private set; }

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback) { }

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            method = methodType;
            this.callback = callback;
        }

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }

        public HTTPRequest Send()
        {
            var message = new HttpRequestMessage(method == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, Uri);
            if (method == HTTPMethods.Post) message.Content = new FormUrlEncodedContent(fields);
            client.SendAsync(message).ContinueWith(task =>
            {
                HTTPResponse response = null;
                try
                {
                    var r = task.Result;
                    response = new HTTPResponse((int)r.StatusCode, r.Content.ReadAsByteArrayAsync().Result);
                }
                catch (Exception) { }
                EngineLoop.Post(() => callback?.Invoke(this, response));
            });
            return this;
        }
    }

    public class HTTPResponse
    {
        internal HTTPResponse(int statusCode, byte[] data) { StatusCode = statusCode; Data = data; }
        public int StatusCode { get; private set; }
        public byte[] Data { get; private set; }
        public string DataAsText { get { return Data == null ? null : Encoding.UTF8.GetString(Data); } }
    }
}
